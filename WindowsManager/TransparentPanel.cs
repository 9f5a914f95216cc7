/*
 * Panel that skips background painting and sets the transparent extended style, letting content
 * beneath show.
 */
using System.Windows.Forms;
namespace WindowsManager
{
public class TransparentPanel : Panel
{
protected override CreateParams CreateParams
{
get
{
CreateParams cp = base.CreateParams;
cp.ExStyle |= 0x20; // WS_EX_TRANSPARENT
return cp;
}
}

protected override void OnPaintBackground(PaintEventArgs e) { /* no-op: keep transparency */ }
}
}
