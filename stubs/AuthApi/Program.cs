// Stand-in for the API server of the user management program, which cannot be had here.
// Users live in memory, loaded at start from users.json; a login known there gets a token,
// and every /auth/users route asks for it as "Authorization: Bearer <token>".
using System.Collections.Concurrent;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc;

var builder = WebApplication.CreateBuilder(args);
builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
var app = builder.Build();

var users = new ConcurrentDictionary<int, User>(
    JsonSerializer.Deserialize<User[]>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "users.json")))!
        .ToDictionary(u => u.ResourceId));
var tokens = new ConcurrentDictionary<string, byte>();

app.MapGet("/auth/login", ([FromBody] LoginRequest request) =>
{
    if (!users.Values.Any(u => string.Equals(u.Authentification, request.Login, StringComparison.OrdinalIgnoreCase)))
        return Results.Unauthorized();
    var token = Guid.NewGuid().ToString("N");
    tokens[token] = 0;
    return Results.Text(token);
});

var usersApi = app.MapGroup("/auth/users").AddEndpointFilter(async (context, next) =>
{
    var header = context.HttpContext.Request.Headers.Authorization.ToString();
    return header.StartsWith("Bearer ") && tokens.ContainsKey(header["Bearer ".Length..])
        ? await next(context)
        : Results.Unauthorized();
});
usersApi.MapGet("/view", () => users.Values.OrderBy(u => u.ResourceId));
usersApi.MapGet("/{id:int}", (int id) => users.TryGetValue(id, out var user) ? Results.Ok(user) : Results.NotFound());
usersApi.MapDelete("/{id:int}", (int id) => users.TryRemove(id, out _) ? Results.NoContent() : Results.NotFound());

app.Run();

record LoginRequest(string ApplicationCode, string Login, string Password);

record User(int ResourceId, string Nom, string Prenom, string Authentification, string OrganismePrincipal, int NombreProfils, bool Actif)
{
    public string ResourceLocation => $"/auth/users/{ResourceId}";
}
