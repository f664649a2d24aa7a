// Does the host's part, as the app's start would, then reaches the jobs as the app's pages do.
// Usage: IP MODEL SERIAL PDF-FILE [SCRIPT]
using System;
using System.IO;
using System.Linq;
using Draderex.Component.Control.Hybrid;
using Draderex.Droid.Service;
using Lanlenex.Forms.Draderex.Service;
using Lanlenex.Repository.Device;
using Lanlenex.Repository.Device.Entity;
using Lanlenex.Repository.Main.Context;
using Lanlenex.Repository.Report;
using Lanlenex.Repository.Report.Entity.Model430;
using Lanlenex.Repository.Report.Entity.Model508;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AWebView = Android.Webkit.WebView;

// With fewer than four arguments the run ends with exit code 2 before the database or Forms is
// touched. A fifth argument, the script, is optional.
if (args.Length < 4)
{
    Console.Error.WriteLine("usage: IP MODEL SERIAL PDF-FILE [SCRIPT]");
    return 2;
}

// The app's documents folder, where lanlenex.db lives, is the current folder.
Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", Directory.GetCurrentDirectory());
// Reading a type of the Droid assembly loads that assembly. Forms.Init's registrar then finds its
// attributes among the loaded assemblies.
_ = typeof(PdfServiceDroid).Assembly.FullName;
// This has to come before the renderer creation and the DependencyService lookup below, since both
// go through what Init registers.
Forms.Init(Android.App.Application.Context, new Android.OS.Bundle());

using var context = new LanlenexDataContext();
await context.InitAsync();

var machines = new MachineMetaRepository(context);
var added = await machines.AddAsync(new MachineMetaEntity { IpAddress = args[0], Model = args[1], Serial = args[2], Name = args[1] + " " + args[2] });
Console.WriteLine(added.Exists ? $"Machine {args[0]} {args[1]} {args[2]} already exists" : $"Machine added: {added.Success}");
foreach (var machine in await machines.GetEntitiesAsync())
    Console.WriteLine($"  machine {machine.MachineMetaId}: {machine.IpAddress} {machine.Model} {machine.Serial}");

// Both model repositories share one context with the general repository, so reports of both models
// are listed together below.
var reports = new GeneralReportRepository(context, new Model430ReportRepository(context), new Model508ReportRepository(context));
await reports.CreateNewModel430EntityAsync($"430 test of {args[2]}");
await reports.CreateNewModel508EntityAsync($"508 test of {args[2]}");
Console.WriteLine("Reports, newest first:");
foreach (var report in await reports.GetResolvedEntitiesAsync())
    Console.WriteLine($"  report {report.ReportId}: {report.GetType().Name} '{report.TestName}' {report.TimeStamp.Date:yyyy-MM-dd} {report.TimeStamp.Time:hh\\:mm\\:ss}");

// Installing the app makes its folder under external storage.
Directory.CreateDirectory(Path.Combine(Android.OS.Environment.ExternalStorageDirectory.Path, "Android/data/de.lanlenex.app"));
// DependencyService returns the Droid implementation found at registration. It gets the file's
// bytes and its bare name, without the folder.
await DependencyService.Get<IPdfService>().OpenDocumentAsync(File.ReadAllBytes(args[3]), Path.GetFileName(args[3]));

var view = new HybridView { PlatformContent = "<p>Lanlenex</p>" };
// EvaluateJavaScript has no initial value and stays null until a renderer assigns it, so the
// renderer must exist before the script is run.
Platform.CreateRendererWithContext(view, Android.App.Application.Context);
var script = args.Length > 4 ? args[4] : "6*7";
// The answer comes back as the text the web view hands to its callback.
Console.WriteLine($"Script {script} answers {await view.EvaluateJavaScript(script)}");
return 0;
