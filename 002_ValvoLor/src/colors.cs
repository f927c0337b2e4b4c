/*
 * Holds shared colour defaults for gradient window and panel backgrounds and for alternating grid
 * rows, plus a helper that outlines a rounded rectangle. DrawRoundRect builds one GraphicsPath
 * clockwise from the top-left: a straight edge, then a quarter arc for each corner, starting at
 * 270, 0, 90 and 180 degrees. CloseFigure joins the last segment back to the first, the path is
 * stroked with the given pen, and then it is disposed.
 */
namespace ValvoLor
{
    class colors
    {
        public static System.Drawing.Color windowGradientbeginColor = System.Drawing.Color.White;
        public static System.Drawing.Color windowGradientendColor = System.Drawing.SystemColors.InactiveCaption;
        public static System.Drawing.Color panelGradientbeginColor = System.Drawing.Color.White;
        public static System.Drawing.Color panelGradientendColor = System.Drawing.SystemColors.ActiveCaption;
        public static System.Drawing.Color DGValternatingRowColor = System.Drawing.SystemColors.InactiveCaption;

        public static void DrawRoundRect(System.Drawing.Graphics g, System.Drawing.Pen p, float X, float Y, float width, float height, float radius)
        {
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();

            gp.AddLine(X + radius, Y, X + width - (radius * 2), Y);
            // Each corner arc sits in a square of side radius * 2; for X=0, Y=0, width=100,
            // height=50 and radius=10, this top-right box starts at (80, 0) and is 20 by 20.
            gp.AddArc(X + width - (radius * 2), Y, radius * 2, radius * 2, 270, 90);
            gp.AddLine(X + width, Y + radius, X + width, Y + height - (radius * 2));
            gp.AddArc(X + width - (radius * 2), Y + height - (radius * 2), radius * 2, radius * 2, 0, 90);
            gp.AddLine(X + width - (radius * 2), Y + height, X + radius, Y + height);
            gp.AddArc(X, Y + height - (radius * 2), radius * 2, radius * 2, 90, 90);
            gp.AddLine(X, Y + height - (radius * 2), X, Y + radius);
            gp.AddArc(X, Y, radius * 2, radius * 2, 180, 90);
            gp.CloseFigure();
            g.DrawPath(p, gp);
            gp.Dispose();
        }
    }
}
