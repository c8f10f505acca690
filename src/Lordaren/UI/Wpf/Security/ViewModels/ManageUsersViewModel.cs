/*
 * Backs a user-management screen. It logs in to an HTTP API as the current Windows user, keeps the
 * returned token as a bearer header on one shared HttpClient, and loads the user list into an
 * observable collection. Its commands add, toggle, reload and delete single users. HTTP failures
 * and timeouts are shown in a message box instead of being rethrown.
 */
using GallaTor.DesignPatterns.Mvvm.ViewModel;
using GallaTor.Domain.Authentication.DTOs;
using Lordaren.UI.Wpf.Core;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace Lordaren.UI.Wpf.Security.ViewModels
{
    /// <summary>
    /// A generic command that casts its object parameter to T before calling the supplied
    /// delegates. When no predicate is given, it is always executable. WPF's CommandManager decides
    /// when CanExecute is queried again.
    /// </summary>
    public class IdCommand<T> : ICommand
    {
        private readonly Action<T> _execute;
        private readonly Predicate<T> _canExecute;

        public IdCommand(Action<T> execute)
        {
            _execute = execute;
        }

        public IdCommand(Action<T> execute, Predicate<T> canExecute)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler? CanExecuteChanged
        {
            add
            {
                CommandManager.RequerySuggested += value;
            }
            remove
            {
                CommandManager.RequerySuggested -= value;
            }
        }

        public bool CanExecute(object? parameter)
        {            
            return _canExecute == null || _canExecute((T)parameter);
        }

        public void Execute(object? parameter)
        {
            _execute((T)parameter);
        }
    }

    public class ManageUsersViewModel : BaseViewModel
    {
        private ObservableCollection<UserViewModel>? _users = new();

        private readonly HttpClient _client;
        private string? _token;

        public ManageUsersViewModel()
        {            
            _client = new HttpClient();
            // The base address comes from an environment variable, with a built-in fallback when
            // the variable is unset.
            _client.BaseAddress = new Uri(Environment.GetEnvironmentVariable("LORDAREN_API_URL") ?? "http://203.0.113.76:80");

            // LoadUsers is async void, so the constructor continues at the first incomplete await.
            // The commands therefore exist before any response arrives, and the bearer header is
            // set only after login succeeds.
            LoadUsers();

            AddUserCommand = new RelayCommand(AddUser);
            ToggleUserCommand = new IdCommand<UserViewModel>(ToggleUser);
            ViewUserCommand = new IdCommand<UserViewModel>(GetUser);            
            DeleteUserCommand = new IdCommand<UserViewModel>(DeleteUser);
        }

        public ICommand AddUserCommand { get; }
        public ICommand ToggleUserCommand { get; }
        public ICommand ViewUserCommand { get; }
        public ICommand DeleteUserCommand { get; }

        public async void LoadUsers()
        {
            try
            {
                //login
                var loginRequest = new LoginRequest("GESTIPG_V6", LordarenWpfApplication.Current.CurrentWindowsUserLogin, string.Empty);

                // Login is a GET carrying a JSON body with an application code and the Windows
                // login. The response body is used as the token exactly as received.
                var requestMessageLogin = new HttpRequestMessage() { Method = HttpMethod.Get, RequestUri = new Uri(_client.BaseAddress, "/auth/login"), 
                    Content = new StringContent(JsonSerializer.Serialize(loginRequest), System.Text.Encoding.UTF8, "application/json") };
                var responseMessageLogin = await _client.SendAsync(requestMessageLogin);
                responseMessageLogin.EnsureSuccessStatusCode();

                _token = responseMessageLogin.Content.ReadAsStringAsync().Result;

                // Clearing first keeps repeated loads from adding more than one Authorization
                // header.
                _client.DefaultRequestHeaders.Clear();
                _client.DefaultRequestHeaders.Add("Authorization", "Bearer " + _token);

                //view users
                var requestMessage = new HttpRequestMessage() { Method = HttpMethod.Get, RequestUri = new Uri(_client.BaseAddress, "/auth/users/view")};                        
                var responseMessage = await _client.SendAsync(requestMessage);
                responseMessage.EnsureSuccessStatusCode();
                // This replaces the whole collection instance, so the notification below is what
                // lets bound views see the new list.
                _users = await responseMessage.Content.ReadFromJsonAsync<ObservableCollection<UserViewModel>>();

                OnPropertyChanged(nameof(Users));
            }
            catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void AddUser()
        {
            Users.Add(new UserViewModel());
            OnPropertyChanged(nameof(Users));
        }

        private void ToggleUser(UserViewModel userVM)
        {
            // This changes only the local view model. The Actif setter also raises notifications
            // for the icon and color.
            userVM.Actif = !userVM.Actif;
        }

        private async void GetUser(UserViewModel userVM)
        {
            try
            {
                var user = await _client.GetFromJsonAsync<UserViewModel>(userVM.ResourceLocation);
                // Replaces the entry at the same index with the freshly fetched user, so the
                // collection raises a Replace change.
                Users[Users.IndexOf(userVM)] = user!;
            }
            catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private async void DeleteUser(UserViewModel userVM)
        {
            try
            {
                var requestMessage = new HttpRequestMessage() { Method = HttpMethod.Delete, RequestUri = new Uri(_client.BaseAddress, userVM.ResourceLocation) };
                var responseMessage = await _client.SendAsync(requestMessage);
                responseMessage.EnsureSuccessStatusCode();

                // Matches by ResourceId rather than by reference, so the right entry is still
                // found after GetUser has replaced it with a fetched copy.
                var userToRemove = Users.Where(x => x.ResourceId == userVM.ResourceId).First();
                Users.Remove(userToRemove);
            }
            catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public ObservableCollection<UserViewModel> Users
        {
            get { return _users; }
        }
    }
}
