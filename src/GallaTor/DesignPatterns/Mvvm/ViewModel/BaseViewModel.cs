/*
 * Abstract base for view models, giving them ObservableObject's property change notification.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace GallaTor.DesignPatterns.Mvvm.ViewModel;

public abstract class BaseViewModel : ObservableObject
{
}
