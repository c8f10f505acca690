/*
 * Entry point, run on an STA thread as WPF requires, that starts the application with a new
 * GestionUsers.
 */
using Lordaren.UI.Wpf.Security.Views;
using System;

namespace Lordaren.UI.Wpf.Core;

public class App : LordarenWpfApplication
{
	[STAThread]
	public static void Main() => new App().Run(new GestionUsers());
}
