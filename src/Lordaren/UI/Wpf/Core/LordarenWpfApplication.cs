/*
 * Specialises the generic WPF application for the User entity and adds settings that callers
 * assign, such as a model directory, a mail string and an SMTP client. At startup it first runs
 * the base handling and then records the execution site, which the IsRunning properties compare
 * against.
 */
using Lordaren.Authentication.Entities;
using Lordaren.Hosting;
using System.IO.Abstractions;
using System.Net.Mail;
using System.Windows;

namespace Lordaren.UI.Wpf.Core;

public class LordarenWpfApplication : GallaTor.UI.Wpf.Core.WpfApplication<User>
{
	protected LordarenWpfApplication() : base()
	{
	}
	public new static LordarenWpfApplication Current => (LordarenWpfApplication)GallaTor.UI.Wpf.Core.WpfApplication<User>.Current;

	public IDirectoryInfo? ModeleDirectory { get; set; }
	public string? MailConcepteur { get; set; }
	public SmtpClient? ClientSmtp { get; set; }
	public SiteExecProg SiteExecution { get; set; }

	// property accesseur
	public bool IsRunningHome => SiteExecution == SiteExecProg.HOME;
	public bool IsRunningCA67 => SiteExecution == SiteExecProg.CA67;
	public bool IsRunningCA68 => SiteExecution == SiteExecProg.CA68;

	protected override void OnStartup(StartupEventArgs e)
	{
		base.OnStartup(e);

		// This is set after base.OnStartup, so any code the base handling runs still sees the
		// default enum value.
		this.SiteExecution = new SiteExecutionFinder().GiveSite();
	}
}
