// The host's part: the launcher and touch screen of a phone, as a text console.
// One command a line; the screen is printed after each. DEVICE_DIR chooses the phone's folder.
using System;
using System.IO;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidHost;

// The phone's folder defaults to insuremax-device under the temp folder. Reusing a folder keeps
// its files and its AndroidId, which Device derives from the folder path.
string folder = Environment.GetEnvironmentVariable("DEVICE_DIR") ?? Path.Combine(Path.GetTempPath(), "insuremax-device");
// Boot reads the manifest and resets the stack, events, dialogs and permissions, so it must come
// first. The SplashActivity type only serves to pick the app's assembly.
Device.Boot(typeof(insuremax.SplashActivity).Assembly, folder);
Console.WriteLine("device folder: " + Device.Folder);
Console.WriteLine("commands: start [Activity] [key=value ...] | tap ID | type ID TEXT | item ID N | link ID N | menu ID | button positive|negative|neutral | grant | deny | pick PATH | install PACKAGE | back | wait | screen | quit");

string line;
// Input ends the loop at end of stream. The screen is printed after every recognised command, even
// one that threw.
while ((line = Console.ReadLine()) != null)
{
    // Splitting on spaces drops empty words, so the text for type and the path for pick are
    // rejoined with single spaces, and runs of spaces are lost.
    var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    try
    {
        switch (words[0])
        {
            case "quit": return;
            case "start":
                // A bare start acts like a touch on the app icon and opens the MainLauncher
                // activity.
                if (words.Length == 1) Device.Launch();
                else
                {
                    // The class name is looked up in the insuremax namespace, so "start
                    // activity_video_share video=/sdcard/a.mp4" opens that screen with the video
                    // extra set to /sdcard/a.mp4.
                    var type = Device.App.GetType("insuremax." + words[1]) ?? throw new ArgumentException("no activity " + words[1]);
                    var intent = new Intent(Device.AppContext, type);
                    // Each word is split at its first '=' only, so a value may itself contain '='.
                    // A word with no '=' makes kv[1] throw, and the catch below prints that error.
                    foreach (var kv in words.Skip(2).Select(w => w.Split('=', 2))) intent.PutExtra(kv[0], kv[1]);
                    Device.Start(intent);
                }
                // WaitIdle returns once no background work is counted and nothing has changed for
                // 700 ms, or after 60 s at most.
                Device.WaitIdle();
                break;
            case "tap": Device.Tap(words[1]); Device.WaitIdle(); break;
            case "type": Device.Type(words[1], string.Join(" ", words.Skip(2))); break;
            case "item": Device.Item(words[1], int.Parse(words[2])); Device.WaitIdle(); break;
            case "menu": Device.Menu(words[1]); Device.WaitIdle(); break;
            // Button names are parsed ignoring case, so "Positive" and "positive" both work; any
            // other word throws and is printed.
            case "button": Device.Button(Enum.Parse<DialogButtonType>(words[1], true)); Device.WaitIdle(); break;
            case "grant": Device.Grant(); Device.WaitIdle(); break;
            case "deny": Device.Deny(); Device.WaitIdle(); break;
            case "pick": Device.Pick(string.Join(" ", words.Skip(1))); Device.WaitIdle(); break;
            case "install": Device.Install(words[1]); break;
            case "link":
                // Links are counted from 0 in the order their href attributes appear in the
                // WebView's HTML, so "link webViewReg 0" follows the first link on the page.
                var links = System.Text.RegularExpressions.Regex.Matches(Device.View<Android.Webkit.WebView>(words[1]).Html, "href=['\"]([^'\"]*)['\"]");
                string url = links[int.Parse(words[2])].Groups[1].Value;
                lock (Device.Ui) Device.View<Android.Webkit.WebView>(words[1]).ClickLink(url);
                Device.WaitIdle();
                break;
            case "back": Device.Back(); Device.WaitIdle(); break;
            // wait requires 3 s with no change instead of the usual 700 ms.
            case "wait": Device.WaitIdle(3000); break;
            case "screen": break;
            default: Console.WriteLine("unknown command: " + words[0]); continue;
        }
    }
    catch (Exception e) { Console.WriteLine("! " + e.Message); }
    // The screen is printed even after an exception, so the state it left is visible.
    Console.Write(Screen());
}

static string Screen()
{
    var sb = new StringBuilder();
    // Holding the UI lock keeps app code on other threads from changing the stack, dialogs or
    // views while they are read. Events are taken afterwards under their own lock.
    lock (Device.Ui)
    {
        var top = Device.Top;
        sb.AppendLine("== " + (top == null ? "(home screen)" : top.Title + " [" + top.GetType().Name + "]"));
        if (top != null)
        {
            Describe(sb, View(top), "  ");
            var menu = Menu(top);
            if (menu != null && menu.Items.Count > 0) sb.AppendLine("  menu: " + string.Join(", ", menu.Items.Select(i => Device.ResourceName("Id", i.ItemId) + " (" + i.Title + ")")));
        }
        if (Device.OpenDialog is AlertDialog d)
        {
            sb.AppendLine("  [dialog] " + d.TitleText + (string.IsNullOrEmpty(d.Message) ? "" : ": " + d.Message));
            if (d.View != null) Describe(sb, d.View, "    ");
            foreach (var b in new[] { DialogButtonType.Positive, DialogButtonType.Negative, DialogButtonType.Neutral })
                if (d.ButtonText(b) != null) sb.AppendLine("    button " + b.ToString().ToLower() + ": " + d.ButtonText(b));
        }
        if (Device.OpenPopup != null) sb.AppendLine("  [popup] " + string.Join(", ", Device.OpenPopup.Menu.Items.Select(i => i.ItemId + "=" + i.Title)));
        if (Device.PendingPermissions != null) sb.AppendLine("  [permission request] " + Device.PendingPermissions + " (grant / deny)");
        if (Device.PendingChooser != null) sb.AppendLine("  [chooser] " + Device.PendingChooser + " (pick PATH)");
    }
    // TakeEvents returns only what happened since the previous call, so each toast or intent is
    // printed once.
    foreach (var (kind, text) in Device.TakeEvents()) sb.AppendLine("  " + kind + ": " + text);
    return sb.ToString();
}

static View View(Activity a) => Device.ContentView(a);
static IMenu Menu(Activity a) => Device.OptionsMenu(a);

static string PageText(string html)
{
    // Removes style blocks and tags, decodes entities and collapses whitespace, then cuts the text
    // to 300 characters plus "...", so a page shows as one short line.
    string text = System.Text.RegularExpressions.Regex.Replace(html, "<style.*?</style>", " ", System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
    text = System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Replace(text, "<[^>]*>", " "));
    text = System.Text.RegularExpressions.Regex.Replace(text, @"\s+", " ").Trim();
    return text.Length > 300 ? text.Substring(0, 300) + "..." : text;
}

static void Describe(StringBuilder sb, View v, string indent)
{
    if (v == null || v.Visibility != ViewStates.Visible) return;
    // A view without an id (-1) prints no line of its own, but its children are still walked.
    string name = v.Id == -1 ? null : Device.ResourceName("Id", v.Id);
    // The first matching case wins, so CheckBox, a kind of TextView on Android, must stay above
    // TextView.
    string what = v switch
    {
        CheckBox c => "[" + (c.Checked ? "x" : " ") + "] " + c.Text,
        TextView t => "\"" + t.Text + "\"" + (string.IsNullOrEmpty(t.Text) && t.Hint != null ? " (hint: " + t.Hint + ")" : ""),
        ImageView i => i.Image != null ? "image " + i.Image.Width + "x" + i.Image.Height : i.ImageResource != 0 ? "image @drawable/" + Device.ResourceName("Drawable", i.ImageResource) : "image (none)",
        Android.Webkit.WebView w => "web " + w.Url + "\n" + indent + "  " + PageText(w.Html),
        VideoView vv => "video " + vv.VideoPath + (vv.IsPlaying ? " playing" : ""),
        _ => null
    };
    if (name != null && what != null) sb.AppendLine(indent + name + ": " + what);
    else if (name != null && !(v is ViewGroup)) sb.AppendLine(indent + name);
    // An AdapterView is described only through its rows, not its Children, because of the else
    // below. Each row's lines are trimmed and joined with " | ", so a row giving the lines a: "x"
    // and b: "y" prints as 0: a: "x" | b: "y".
    if (v is AdapterView av)
    {
        sb.AppendLine(indent + (name ?? "list") + ": " + av.RowCount + " rows");
        for (int i = 0; i < av.RowCount; i++)
        {
            var row = new StringBuilder();
            Describe(row, av.GetRowView(i), "");
            sb.AppendLine(indent + "  " + i + ": " + string.Join(" | ", row.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim())));
        }
    }
    else if (v is ViewGroup g) foreach (var c in g.Children) Describe(sb, c, indent);
}
