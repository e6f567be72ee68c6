/*
 * A button whose BaseColor setter stores the colour and also copies it to BackColor; the getter
 * returns the stored field.
 */
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 按钮：BaseColor 为按钮的底色
/// </summary>
public class ButtonEx : Button
{
    private Color _baseColor = Color.FromArgb(231, 243, 255);

    public Color BaseColor
    {
        get { return _baseColor; }
        set
        {
            _baseColor = value;
            BackColor = value;
        }
    }
}
