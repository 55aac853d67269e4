/*
 * Implements a drop-down color picker: a button that shows a swatch of its current color, a
 * pop-up, and the grid of named colors inside that pop-up. Checking ColorPickerButton copies its
 * color into ColorSelector and shows it below the button. Hovering in ColorSelectorControl tracks
 * the cell under the mouse, and a click stores that cell's color and raises ItemSelected.
 * ColorSelector then copies the chosen color and closes, and its Closed event makes the button
 * take whatever color the pop-up holds, so closing without a pick leaves the color as it was.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ColorSelectorComponent
{
    class ColorSelectorControl : Control
    {
        /// <summary>
        /// Each cell is 12 pixels square; the swatch painted in it is inset by 1 pixel, leaving a
        /// ring where the focus outline is drawn.
        /// </summary>
        const int box_size = 12;
        const int box_margin = 2;
        /// <summary>
        /// Index order is layout order: indices 0-15 form the separate top row, and each later run
        /// of 16 fills one row of the lower block, so index 16 starts the second row.
        /// </summary>
        Color[] colors = new Color[]
        {
            Color.Black,
            Color.Green,
            Color.Lime,
            Color.Teal,
            Color.Aqua,
            Color.Navy,
            Color.Blue,
            Color.Purple,
            Color.Fuchsia,
            Color.Maroon,
            Color.Red,
            Color.Olive,
            Color.Yellow,
            Color.White,
            Color.Silver,
            Color.Gray,

            Color.DimGray, 
            Color.DarkOliveGreen, 
            Color.DarkGreen, 
            Color.DarkSlateGray,
            Color.SlateGray, 
            Color.DarkBlue, 
            Color.MidnightBlue ,
            Color.Indigo, 
            Color.DarkMagenta, 
            Color.Brown, 
            Color.DarkRed, 
            Color.Sienna, 
            Color.SaddleBrown, 
            Color.DarkGoldenrod, 
            Color.Beige, 
            Color.Honeydew, 
            Color.DarkGray ,
            Color.OliveDrab, 
            Color.ForestGreen, 
            Color.DarkCyan, 
            Color.LightSlateGray, 
            Color.MediumBlue, 
            Color.DarkSlateBlue ,
            Color.DarkViolet, 
            Color.MediumVioletRed, 
            Color.IndianRed, 
            Color.Firebrick, 
            Color.Chocolate, 
            Color.Peru, 
            Color.Goldenrod, 
            Color.LightGoldenrodYellow ,
            Color.MintCream, 
            Color.LightGray, 
            Color.YellowGreen, 
            Color.SeaGreen, 
            Color.CadetBlue, 
            Color.SteelBlue,
            Color.RoyalBlue, 
            Color.BlueViolet, 
            Color.DarkOrchid, 
            Color.DeepPink, 
            Color.RosyBrown, 
            Color.Crimson, 
            Color.DarkOrange, 
            Color.BurlyWood ,
            Color.DarkKhaki, 
            Color.LightYellow, 
            Color.Azure, 
            Color.Gainsboro , 
            Color.LawnGreen,
            Color.MediumSeaGreen,  
            Color.LightSeaGreen,
            Color.DeepSkyBlue, 
            Color.DodgerBlue, 
            Color.SlateBlue, 
            Color.MediumOrchid, 
            Color.PaleVioletRed, 
            Color.Salmon, 
            Color.OrangeRed, 
            Color.SandyBrown, 
            Color.Tan, 
            Color.Gold, 
            Color.Ivory, 
            Color.GhostWhite ,
            Color.WhiteSmoke, 
            Color.Chartreuse, 
            Color.LimeGreen , 
            Color.MediumAquamarine,
            Color.DarkTurquoise, 
            Color.CornflowerBlue, 
            Color.MediumSlateBlue, 
            Color.Orchid, 
            Color.HotPink, 
            Color.LightCoral, 
            Color.Tomato, 
            Color.Orange, 
            Color.Bisque, 
            Color.Khaki, 
            Color.Cornsilk, 
            Color.Linen, 
            Color.GhostWhite, 
            Color.GreenYellow, 
            Color.DarkSeaGreen, 
            Color.Turquoise, 
            Color.MediumTurquoise, 
            Color.SkyBlue, 
            Color.MediumPurple, 
            Color.Violet, 
            Color.LightPink, 
            Color.DarkSalmon, 
            Color.Coral, 
            Color.NavajoWhite, 
            Color.BlanchedAlmond, 
            Color.PaleGoldenrod, 
            Color.OldLace, 
            Color.SeaShell, 
            Color.PapayaWhip, 
            Color.PaleGreen, 
            Color.SpringGreen,
            Color.Aquamarine,
            Color.PowderBlue, 
            Color.LightSkyBlue, 
            Color.LightSteelBlue,
            Color.Plum, 
            Color.Pink, 
            Color.LightSalmon, 
            Color.Wheat, 
            Color.Moccasin,
            Color.AntiqueWhite, 
            Color.LemonChiffon, 
            Color.FloralWhite, 
            Color.Snow, 
            Color.AliceBlue, 
            Color.LightGreen, 
            Color.MediumSpringGreen, 
            Color.PaleTurquoise , 
            Color.LightCyan, 
            Color.LightBlue, 
            Color.Lavender,  
            Color.Thistle, 
            Color.MistyRose, 
            Color.PeachPuff,

        };

        private ToolTip tooltip;
        /// <summary>
        /// Index of the cell under the mouse, or -1 when the mouse is over no cell; OnMouseMove
        /// sets it, and OnPaint and OnClick read it.
        /// </summary>
        private int colorpos = -1;
        public event EventHandler ItemSelected;
        /// <summary>
        /// Set only by OnClick; stays Black until the first pick.
        /// </summary>
        Color selcolor = Color.Black;
        public Color SelectedColor
        {
            get
            {
                return selcolor;
            }
        }

        public ColorSelectorControl()
        {
            tooltip = new ToolTip();
            // Width is 16 cells plus a margin on each side (196). Height is the top row, a 1-pixel
            // gap, eight more rows and the margins (117).
            this.ClientSize = new Size(16 * box_size + box_margin * 2, 9 * box_size + box_margin * 4 + 1);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;

            Rectangle rt = new Rectangle();

            // Background band for the top row, from 2,2 to 194,14.
            rt.X = rt.Y = box_margin;
            rt.Width = box_size * 16;
            rt.Height = box_size;
            using (Brush b = new SolidBrush(SystemColors.InactiveBorder)) g.FillRectangle(b, rt);

            // The lower block starts 1 pixel below the top band plus another margin, at y = 17,
            // the same y that GetRectFromColorPos uses for index 16.
            int bottom = rt.Bottom + 1;

            rt.X = box_margin;
            rt.Y = box_margin + bottom;
            rt.Width = box_size * 16;
            rt.Height = box_size * 8;
            using (Brush b = new SolidBrush(SystemColors.InactiveBorder)) g.FillRectangle(b, rt);

            //write default color
            Rectangle cr;
            for (int i = 0; i < colors.Length; i++)
            {
                cr = GetRectFromColorPos(i);
                cr.Inflate(-1, -1);
                using (Brush b = new SolidBrush(colors[i])) g.FillRectangle(b, cr);
            }
            

            // Repainting fills over any outline drawn earlier, so the hovered cell's focus has to
            // be drawn again here.
            DrawFocus(colorpos, FocusType.Focus);
        }


        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            //determine Rectangle
            int col = (e.Location.X - box_margin) / box_size;
            if (col >= 16)
                col = 1000;

            int row;
            // Rows follow GetRectFromColorPos: above y = 14 is the top row, and below it row = 1 +
            // (y - 17) / 12. So y = 30 gives row 2, and with x = 50 the index is 4 + 2 * 16 = 36.
            if (e.Location.Y < box_margin + box_size)
                row = 0;
            else
                row = 1 + (e.Location.Y - box_margin * 2 - box_size - 1) / box_size;

            int cpos = col + row * 16;
            // Outside the grid: erase the old outline, clear the tooltip and forget the position,
            // so a click then does nothing.
            if (cpos < 0 || cpos >= colors.Length)
            {
                DrawFocus(colorpos, FocusType.None);
                tooltip.SetToolTip(this, "");
                colorpos = -1;
                return;
            }
            // Redraws only when the cell changes, so moving within one cell does no drawing; the
            // old outline is painted over in the background color.
            if (colorpos != cpos)
            {
                DrawFocus(colorpos, FocusType.None);
                DrawFocus(cpos, FocusType.Focus);
                tooltip.SetToolTip(this, colors[cpos].Name);
                colorpos = cpos;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // The click uses the cell tracked by the last mouse move; with none tracked, no color
            // is picked.
            if (colorpos < 0 || colorpos >= colors.Length)
                return;
            selcolor = colors[colorpos];
            // ColorSelector handles this by copying SelectedColor and closing itself.
            ItemSelected(this, e); //raise the ItemSelected
        }

        private Rectangle GetRectFromColorPos(int cpos)
        {
            Rectangle rt = new Rectangle();
            rt.Width = box_size;
            rt.Height = box_size;
            // For index 36: x = 2 + 4 * 12 = 50 and y = 17 + ((36 - 16) / 16) * 12 = 29.
            rt.X = box_margin + ((cpos % 16) * box_size);
                if(cpos< 16)
                    rt.Y = box_margin;
                else{
                    rt.Y = box_margin * 2 + box_size + 1;
                    rt.Y += ((cpos-16)/16)*box_size;
                }
            return rt;
        }
        enum FocusType
        {
            None,
            Focus,
            Select,
        }
        /// <summary>
        /// Draws straight onto the control through CreateGraphics instead of waiting for a paint,
        /// so hover feedback shows at once. The None pen uses the same InactiveBorder color as the
        /// background, which is how an outline gets erased.
        /// </summary>
        private void DrawFocus(int cpos, FocusType type)
        {
            if (cpos < 0 || cpos >= colors.Length)
                return;
            Graphics g = CreateGraphics();
            Pen p;
            switch (type)
            {
                case FocusType.Focus:
                    p = new Pen(SystemColors.ActiveBorder);
                    break;
                case FocusType.Select:
                    p = new Pen(SystemColors.Highlight);
                    break;
                default:
                    p = new Pen(SystemColors.InactiveBorder);
                    break;
            }

            Rectangle rt = GetRectFromColorPos(cpos);
            // DrawRectangle includes its right and bottom edges, so shrinking by one keeps the
            // 12-pixel outline inside its own cell.
            rt.Width--;
            rt.Height--;
            g.DrawRectangle(p, rt);
            p.Dispose();
            g.Dispose();
        }
    }

    /// <summary>
    /// Pop-up that hosts ColorSelectorControl as its only item and holds the color the pop-up ends
    /// with.
    /// </summary>
    class ColorSelector : ToolStripDropDown
    {
        private ColorSelectorControl control;
        public Color SelectColor
        {
            get
            {
                return selectcolor;
            }
            set
            {
                selectcolor = value;
            }
        }

        /// <summary>
        /// ColorPickerButton sets this before showing the pop-up, so it still holds the button's
        /// color if the pop-up closes without a click in the grid.
        /// </summary>
        Color selectcolor = Color.White;
        public ColorSelector()
        {
            control = new ColorSelectorControl();

            Items.Add(new ToolStripControlHost(control));
            control.ItemSelected += new EventHandler(OnSelected);
        }

        private void owner_DropDownOpening(object sender, EventArgs e)
        {
            selectcolor = Color.White;
        }

        void OnSelected(object sender, EventArgs e)
        {
            selectcolor = control.SelectedColor;
            // Closing raises Closed, which ColorPickerButton handles to read SelectColor.
            Close(ToolStripDropDownCloseReason.ItemClicked);
        }
    }

    /// <summary>
    /// Check box drawn as a push button: being checked means the pop-up is open, and unchecking
    /// closes it.
    /// </summary>
    public class ColorPickerButton : CheckBox
    {
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            Text = string.Empty;
            AutoSize = false;
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleLeft;
        }

        ColorSelector cs;

        Color color = Color.White;
        public Color Color
        {
            get
            {
                return color;
            }
            set
            {
                this.color = value;
            }
        }

        public ColorPickerButton()
        {
            cs = new ColorSelector();
            cs.Closed += new ToolStripDropDownClosedEventHandler(dropdown_Closed);
        }

        private void dropdown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            color = cs.SelectColor;
            // If the pop-up closed because the button itself was clicked, that click's own toggle
            // unchecks the button; unchecking here as well would let the click check it again and
            // reopen the pop-up. Any other close unchecks the button here.
            if (!ClientRectangle.Contains(PointToClient(Control.MousePosition)))
            {
                Checked = false;
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);

            if (Checked)
            {
                cs.SelectColor = color;
                // Shows the pop-up at the button's bottom-left corner, moved up by the pop-up's
                // top grip margin so its content starts just below the button.
                cs.Show(this, ClientRectangle.Left, ClientRectangle.Bottom + 1 - cs.GripMargin.Top);
            }
            else
            {
                cs.Close();
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);

            Rectangle rt = ClientRectangle;
            // The right-hand square is as wide as the button is tall: for an 80 x 24 button, x =
            // 56 and width = 24.
            rt.X = rt.Right - rt.Height;
            rt.Width = ClientRectangle.Right - rt.Left;

            Graphics g = pevent.Graphics;

            Font f = new Font("Marlett", Font.Size);
            Brush b = new SolidBrush(SystemColors.ControlText);
            StringFormat sf = StringFormat.GenericDefault;
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            SizeF sz = g.MeasureString("6", f);
            // The character 6 in the Marlett symbol font, centered in the square and shifted 2
            // pixels down.
            g.DrawString("6", f, b, rt.Left + (rt.Width - sz.Width) / 2, 2 + rt.Top + (rt.Height - sz.Height) / 2);
            b.Dispose();
            f.Dispose();
            sf.Dispose();

            Pen p = new Pen(SystemColors.ControlDark);
            // Vertical separator on the square's left edge, inset 4 pixels at the top and bottom.
            g.DrawLine(p, rt.X, rt.Top + 4, rt.X, rt.Bottom - 4);
            p.Dispose();

            // The swatch takes the rest of the button: 56 x 24 in the example, inset by 4 to 4,4
            // with size 48 x 16, then filled with Color and outlined in black.
            rt = new Rectangle(0, 0, Width - rt.Width, Height);
            rt.Inflate(-4, -4);
            b = new SolidBrush(color);
            g.FillRectangle(b, rt);
            b.Dispose();

            p = new Pen(Color.Black);
            g.DrawRectangle(p, rt);
            p.Dispose();

        }
    }

}
