using System.Drawing;
using System.Windows.Forms;

namespace System.Form
{
    /// <summary>
    /// Dragging the panel with the left button moves Form_Parasitifer; a drag that starts within
    /// Corner_Width x Corner_Height of the panel's bottom-right corner resizes it instead.
    /// </summary>
    public class GripPanel : Panel
    {
        private Point grip;
        private bool moving;
        private bool resizing;

        public System.Windows.Forms.Form Form_Parasitifer { get; set; }

        public int Corner_Width { get; set; } = 10;

        public int Corner_Height { get; set; } = 10;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || Form_Parasitifer == null)
                return;
            grip = e.Location;
            resizing = e.X >= Width - Corner_Width && e.Y >= Height - Corner_Height;
            moving = !resizing;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int dx = e.X - grip.X;
            int dy = e.Y - grip.Y;
            if (moving)
            {
                // The panel moves with the form, so the grip point stays under the cursor.
                Form_Parasitifer.Location = new Point(Form_Parasitifer.Left + dx, Form_Parasitifer.Top + dy);
            }
            else if (resizing)
            {
                // The panel's corner follows the form's, so the grip moves on with the cursor.
                Form_Parasitifer.Size = new Size(Form_Parasitifer.Width + dx, Form_Parasitifer.Height + dy);
                grip = e.Location;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            moving = false;
            resizing = false;
        }
    }
}
