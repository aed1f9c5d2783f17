/*
 * Declares the accordion item click delegate and a three-way text alignment enum.
 */
namespace Norrerex.Sit.Mobile.Controls.Accordion
{
    public delegate void ClickEventHandler(object sender, AccordionItemClickEventArgs e);
    public enum TextPosition
    {
        Center,
        Left,
        Right
    }
}
