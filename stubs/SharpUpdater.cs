// Stand-in for the SharpUpdater update service, which can't be had here: it reads the update
// description (project.xml) at the given Uri, compares its version with the running assembly's
// and tells the user whether a newer one exists. Nothing is downloaded.
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

public class SharpUpdater
{
    private readonly Assembly assembly;
    private readonly Form owner;
    private readonly Uri location;

    public SharpUpdater(Assembly assembly, Form owner, Uri location)
    {
        this.assembly = assembly;
        this.owner = owner;
        this.location = location;
    }

    public void DoUpdate()
    {
        string text;
        try
        {
            var xml = new XmlDocument();
            xml.Load(location.AbsoluteUri);
            var node = xml.SelectSingleNode("//version");
            var latest = new Version(node.InnerText.Trim());
            var current = assembly.GetName().Version;
            text = latest > current
                ? "A newer version " + latest + " is available (this is " + current + ")."
                : "No update available: " + current + " is the latest version.";
        }
        catch (Exception ex)
        {
            text = "Cannot check for updates: " + ex.Message;
        }
        MessageBox.Show(owner, text, "Check Updates");
    }
}
