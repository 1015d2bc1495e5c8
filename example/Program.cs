// The start: does a phone launcher's part on the stand-in device. It starts LauncherActivity, prints
// each screen as it opens, taps the view whose number is typed, and presses Back on b.
// Usage: dotnet run --project example [WIDTH HEIGHT DPI]   (a phone, 1080 1920 480, by default)
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.Gms.Ads;
using Android.Views;
using Android.Widget;
using DhamaQuotes;

if (args.Length == 3)
{
    var screen = Application.Context.Resources.DisplayMetrics;
    screen.WidthPixels = int.Parse(args[0]);
    screen.HeightPixels = int.Parse(args[1]);
    screen.Xdpi = screen.Ydpi = float.Parse(args[2], CultureInfo.InvariantCulture);
}

var views = new List<View>();
var printing = new object();

void Print(Activity activity)
{
    lock (printing)
    {
        views.Clear();
        Console.WriteLine($"== {activity.GetType().Name} ==");
        var frame = (ViewGroup)activity.FindViewById(Android.Resource.Id.Content);
        Add(frame.GetChildAt(0));
    }
}

void Add(View view)
{
    views.Add(view);
    string line = $"{views.Count,3} {view.GetType().Name}";
    if (view is TextView text)
        line += $" \"{text.Text.Replace("\n", " / ")}\" {text.TextSize} sp";
    if (view.Background != null)
        line += $" background {view.Background.Name}";
    if (view is AdView { Request: not null })
        line += " ad requested";
    Console.WriteLine(line);
    if (view is ViewGroup group)
        for (int i = 0; i < group.ChildCount; i++)
            Add(group.GetChildAt(i));
}

Application.ActivityStarted += Print;
Application.Context.StartActivity(new Intent(Application.Context, typeof(LauncherActivity)));

string input;
while ((input = Console.ReadLine()) != null && input.Trim() != "q")
{
    var top = Application.TopActivity;
    if (input.Trim() == "")
        Print(top);
    else if (input.Trim() == "b")
    {
        top.OnBackPressed();
        if (Application.TopActivity == null)
            break;
    }
    else if (int.TryParse(input, out int number) && number >= 1 && number <= views.Count)
    {
        views[number - 1].PerformClick();
        if (Application.TopActivity == top)
            Print(top);
    }
    else
        Console.WriteLine($"Type a view's number (1 to {views.Count}), an empty line, b for Back, or q.");
}
