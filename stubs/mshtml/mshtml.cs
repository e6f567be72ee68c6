// Stand-in for the three MSHTML interfaces that the program casts a WebBrowser document to. There is
// no MSHTML engine here, so nothing implements them and such a cast fails as the engine's absence makes it.
namespace mshtml
{
    public interface IHTMLDocument2
    {
        IHTMLSelectionObject selection { get; }
    }

    public interface IHTMLSelectionObject
    {
        object createRange();
    }

    public interface IHTMLTxtRange
    {
        void pasteHTML(string html);
    }
}
