/*
 * Element "Mode2TypeSetting" of AppSettings.xml. No setting is kept under it yet; the class only
 * lets XmlSerializer handle AppSettings.SMode2typeSettings.
 */
namespace LADataEditor
{
    public class Mode2Settings
    {
    }
}
