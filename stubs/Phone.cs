// Stand-in for the phone: starts DataOperations on this machine and runs it from typed lines.
// "NAME" taps the page's element of that name; "NAME N" picks item N of the picker of that name.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using DataOperations;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Telerik.Windows.Controls;

static class Phone
{
    const BindingFlags Elements = BindingFlags.Instance | BindingFlags.NonPublic;

    static int Main()
    {
        // The app reads its files from its install folder.
        Directory.SetCurrentDirectory(AppContext.BaseDirectory);
        App app = new App();
        PhoneApplicationService service = app.ApplicationLifetimeObjects.OfType<PhoneApplicationService>().First();
        if (!Run(app, () =>
            {
                service.RaiseLaunching();
                app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
                Print(app.RootFrame.Content);
            }))
            return 1;
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (!Run(app, () => { Do(app.RootFrame.Content, line); Print(app.RootFrame.Content); }))
                return 1;
        }
        return Run(app, service.RaiseClosing) ? 0 : 1;
    }

    // An exception that escapes the app goes to Application.UnhandledException; unhandled, it ends the app.
    static bool Run(Application app, Action action)
    {
        try
        {
            action();
            return true;
        }
        catch (Exception e)
        {
            if (app.RaiseUnhandledException())
                return true;
            Console.WriteLine("The app ended on an unhandled exception: " + e);
            return false;
        }
    }

    static void Do(object page, string line)
    {
        string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        FieldInfo field = words.Length == 0 ? null : page.GetType().GetField(words[0], Elements);
        object element = field == null ? null : field.GetValue(page);
        ListPicker picker = element as ListPicker;
        int index;
        if (words.Length == 2 && picker != null && int.TryParse(words[1], out index) && index >= -1 && index < picker.Items.Count)
            picker.SelectedIndex = index;
        else if (words.Length == 1 && element is UIElement)
            ((UIElement)element).RaiseMouseLeftButtonDown();
        else
            Console.WriteLine("No such element or item, skipped: " + line);
    }

    static void Print(object page)
    {
        Console.WriteLine();
        foreach (FieldInfo field in page.GetType().GetFields(Elements))
        {
            object element = field.GetValue(page);
            if (element is Image)
                Console.WriteLine("{0}: {1}", field.Name, ((Image)element).Source.UriSource);
            if (element is ListPicker)
            {
                ListPicker picker = (ListPicker)element;
                Console.WriteLine("{0}{1}: {2}", field.Name, picker.IsExpanded ? " (open)" : "",
                    string.Join(" | ", picker.Items.Select((item, i) => i == picker.SelectedIndex ? "[" + item + "]" : item)));
            }
            if (element is RadJumpList)
            {
                Console.WriteLine(field.Name + ":");
                foreach (var group in ((RadJumpList)element).Groups)
                {
                    Console.WriteLine("  " + (group.Key ?? "(no groups)"));
                    foreach (Movie movie in group)
                        Console.WriteLine("    {0}: {1}{2}", movie.Title, movie.Summary, movie.Bitmap != null ? "[image]" : "");
                }
            }
        }
    }
}
