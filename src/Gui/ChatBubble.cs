using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Tray.Controls;

namespace AlveNix.Mellalio.Tray.Gui
{
    /// <summary>
    /// Custom-painted chat message: a rounded bubble with a small arrow pointing at a 16x16
    /// initials square. Sent bubbles sit against the right edge with the square on the right;
    /// received ones start at the left with the square on the left.
    /// </summary>
    public class ChatBubble : UserControl
    {
        private RichTextBoxEx rtb = new RichTextBoxEx();
        private TextBox tbxDate = new TextBox();
        private Color backgroundColor = Color.FromArgb(81, 139, 201);
        private int imageWidth = 16;
        private int imageHeight = 16;
        private string chattext = "";
        private string senderName = "";
        private MessageRole chatRole;
        private string time = "";
        /// <summary>
        /// Horizontal strip of 32 px kept beside the bubble for the arrow and initials square.
        /// Every layout and paint offset below is measured from it.
        /// </summary>
        private int stripWidth = 32;
        private Font chatFont = new Font("Microsoft Sans Serif", 13, FontStyle.Regular, GraphicsUnit.Pixel);
        private Font chatBoldFont = new Font("Microsoft Sans Serif", 13, FontStyle.Bold, GraphicsUnit.Pixel);
        private Font timeFont = new Font("Arial", 10, FontStyle.Regular, GraphicsUnit.Pixel);
        private bool delivered = true;
        /// <summary>
        /// Width covered by the bubble. SetLocationsAndSizes computes it and OnPaintBackground
        /// reads it, so layout must run before painting.
        /// </summary>
        private int paintedSurfaceW;

        private ChatBubble()
        {
            chatRole = MessageRole.Sent;
            InitializeComponent();

            // The whole bubble is drawn in OnPaintBackground; double buffering and repaint on
            // resize keep it from flickering or going stale.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            
            MinimumSize = new Size(100, 25);
            
            rtb.Size = new Size(100, 30);
            rtb.Location = new Point(5, 5);
            rtb.BackColor = backgroundColor;
            rtb.ForeColor = Color.White;
            rtb.WordWrap = true;
            rtb.BorderStyle = BorderStyle.None;
            rtb.Text = "Sample";
            rtb.ReadOnly = true;
            rtb.Font = chatFont;
            rtb.Anchor = AnchorStyles.Top;
            rtb.DetectUrls = true;
            rtb.LinkClicked += new LinkClickedEventHandler(rtb_LinkClicked);
            
            tbxDate.Location = new Point(30, 30);
            tbxDate.Size = new Size(100, 15);
            tbxDate.Font = timeFont;
            tbxDate.ForeColor = Color.White;
            tbxDate.BackColor = backgroundColor;
            tbxDate.BorderStyle = BorderStyle.None;
            tbxDate.ReadOnly = true;
            tbxDate.Text = DateTime.Now.ToString();
            tbxDate.Anchor = AnchorStyles.Bottom;
            tbxDate.TextAlign = HorizontalAlignment.Right;
            
            BackColor = Color.FromArgb(240, 240, 240);
            BorderStyle = BorderStyle.None;
            
            Controls.Add(rtb);
            Controls.Add(tbxDate);
            // Keeps the time field above the text box where the two overlap.
            tbxDate.BringToFront();
            
            SizeChanged += new EventHandler(ChatBubble_SizeChanged);
        }

        void rtb_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Process.Start hands the string to the shell, which would also launch local files or
            // programs. Only absolute web, ftp and mailto links are opened.
            if (IsBrowsableLink(e.LinkText))
                System.Diagnostics.Process.Start(e.LinkText);
        }

        private static bool IsBrowsableLink(string linkText)
        {
            Uri uri;
            // Rejects empty text, relative paths and UNC paths such as \\host\share.
            if (string.IsNullOrEmpty(linkText) || !Uri.TryCreate(linkText, UriKind.Absolute, out uri) || uri.IsUnc)
                return false;
            return uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps
                || uri.Scheme == Uri.UriSchemeFtp || uri.Scheme == Uri.UriSchemeMailto;
        }

        /// <summary>
        /// Role is set first so colours are in place before the text is measured. Delivered comes
        /// last because it rewrites the box text with the warning prefix.
        /// </summary>
        public ChatBubble(MessageRole role, string senderName, string text, string time, bool delivered)
            : this()
        {
            this.ChatRole = role;
            this.SenderName = senderName;
            this.ChatText = text;
            this.Time = time;
            this.Delivered = delivered;
        }

        /// <summary>
        /// Layout must run before the height update and the repaint, since painting reads
        /// paintedSurfaceW. Setting Height here raises SizeChanged again, but with the width
        /// unchanged the second pass gives the same height, so it stops.
        /// </summary>
        void ChatBubble_SizeChanged(object sender, EventArgs e)
        {
            SetLocationsAndSizes();
            CalculateHeight();
            Refresh();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // Clears the whole control with BackColor; only the path built below gets the bubble
            // colour.
            Rectangle myRectangle = new Rectangle(new Point(0, 0), Size);
            using (var backBrush = new SolidBrush(BackColor))
                g.FillRectangle(backBrush, myRectangle);
            
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            int cornerradius = 5;
            int arrowlength = 6;
            int arrowwidth = 8;

            // The sent bubble starts at Width - paintedSurfaceW and its right edge is at Width -
            // 28 (Width - stripWidth - 1 + cornerradius), leaving the strip on the right for the
            // arrow and initials.
            if (chatRole == MessageRole.Sent)
            {
                myRectangle = new Rectangle(Width - paintedSurfaceW, 0, paintedSurfaceW, Size.Height);

                path.AddArc(new Rectangle(myRectangle.Left + 1, myRectangle.Top + 1, cornerradius, cornerradius), 180, 90);
                path.AddArc(new Rectangle(myRectangle.Left + myRectangle.Width - stripWidth - 1, myRectangle.Top + 1, cornerradius, cornerradius), 270, 90);

                // Arrow and initials box, with x0 = Width - 28. The arrow base runs from y 6 to 14
                // and the point is at (x0+6, 10). The square runs from (x0+6, 2) to (x0+22, 18).
                // With Width 300 the square covers x 278 to 294.
                Point p0 = new Point(myRectangle.Left + myRectangle.Width - stripWidth - 1 + cornerradius, myRectangle.Top + 1 + cornerradius);
                Point p1 = new Point(myRectangle.Left + myRectangle.Width - stripWidth - 1 + cornerradius + arrowlength, myRectangle.Top + 1 + cornerradius + arrowwidth / 2);
                Point p2 = new Point(myRectangle.Left + myRectangle.Width - stripWidth - 1 + cornerradius + arrowlength, myRectangle.Top + 1 + cornerradius + arrowwidth / 2 - imageHeight / 2);
                Point p3 = new Point(myRectangle.Left + myRectangle.Width - stripWidth - 1 + cornerradius + arrowlength + imageWidth, myRectangle.Top + 1 + cornerradius + arrowwidth / 2 - imageHeight / 2);
                Point p4 = new Point(myRectangle.Left + myRectangle.Width - stripWidth - 1 + cornerradius + arrowlength + imageWidth, myRectangle.Top + 1 + cornerradius + arrowwidth / 2 + imageHeight / 2);
                Point p5 = new Point(myRectangle.Left + myRectangle.Width - stripWidth - 1 + cornerradius + arrowlength, myRectangle.Top + 1 + cornerradius + arrowwidth / 2 + imageHeight / 2);
                Point p6 = p1;
                Point p7 = new Point(myRectangle.Left + myRectangle.Width - stripWidth - 1 + cornerradius, myRectangle.Top + 1 + cornerradius + arrowwidth);

                path.AddLine(p0, p1);
                path.AddLine(p1, p2);
                path.AddLine(p2, p3);
                path.AddLine(p3, p4);
                path.AddLine(p4, p5);
                path.AddLine(p5, p6);
                path.AddLine(p6, p7);

                // The bottom arcs start at Height - 7, so the bubble ends 2 px above the control's
                // bottom.
                path.AddArc(new Rectangle(myRectangle.Left + myRectangle.Width - stripWidth - 1, myRectangle.Top + myRectangle.Height - 6 - 1, cornerradius, cornerradius), 0, 90);
                path.AddArc(new Rectangle(myRectangle.Left + 1, myRectangle.Top + myRectangle.Height - 6 - 1, cornerradius, cornerradius), 90, 90);
                path.CloseFigure();


                using (var bubbleBrush = new SolidBrush(backgroundColor))
                    g.FillPath(bubbleBrush, path);

                // Only the square part of the initials bitmap is used as the source, scaled into
                // the 16x16 box whose top-left is p2.
                Bitmap initialsImage = GetNameImage();

                int inset = 0;
                int maxdimension;
                if (initialsImage.Width > initialsImage.Height)
                    maxdimension = initialsImage.Height;
                else
                    maxdimension = initialsImage.Width;

                g.DrawImage(initialsImage, new Rectangle(p2.X, p2.Y, imageWidth, imageHeight), new Rectangle(inset, inset, maxdimension - 2 * inset, maxdimension - 2 * inset), GraphicsUnit.Pixel);
                initialsImage.Dispose();
            }
            else
            {
                // The received bubble is shifted right by 27 px (16 + 6 + 5), so its left edge at
                // x 28 lines up with the arrow base p0.
                int offset = imageWidth + arrowlength + 5;
                myRectangle = new Rectangle(0, 0, paintedSurfaceW, Size.Height);

                path.AddArc(new Rectangle(offset + myRectangle.Left + 1, myRectangle.Top + 1, cornerradius, cornerradius), 180, 90);
                path.AddArc(new Rectangle(offset + myRectangle.Left + myRectangle.Width - stripWidth - 1, myRectangle.Top + 1, cornerradius, cornerradius), 270, 90);

                path.AddArc(new Rectangle(offset + myRectangle.Left + myRectangle.Width - stripWidth - 1, myRectangle.Top + myRectangle.Height - 6 - 1, cornerradius, cornerradius), 0, 90);
                path.AddArc(new Rectangle(offset + myRectangle.Left + 1, myRectangle.Top + myRectangle.Height - 6 - 1, cornerradius, cornerradius), 90, 90);


                // Mirror of the sent arrow, measured from the left. The base is at x 28 and the
                // point at x 22. The initials square spans x 6 to 22 and y 2 to 18, and is drawn
                // at p3, its top-left corner.
                Point p0 = new Point(myRectangle.Left + stripWidth + 1 - cornerradius, myRectangle.Top + 1 + cornerradius);
                Point p1 = new Point(myRectangle.Left + stripWidth + 1 - cornerradius - arrowlength, myRectangle.Top + 1 + cornerradius + arrowwidth / 2);
                Point p2 = new Point(myRectangle.Left + stripWidth + 1 - cornerradius - arrowlength, myRectangle.Top + 1 + cornerradius + arrowwidth / 2 - imageHeight / 2);
                Point p3 = new Point(myRectangle.Left + stripWidth + 1 - cornerradius - arrowlength - imageWidth, myRectangle.Top + 1 + cornerradius + arrowwidth / 2 - imageHeight / 2);
                Point p4 = new Point(myRectangle.Left + stripWidth + 1 - cornerradius - arrowlength - imageWidth, myRectangle.Top + 1 + cornerradius + arrowwidth / 2 + imageHeight / 2);
                Point p5 = new Point(myRectangle.Left + stripWidth + 1 - cornerradius - arrowlength, myRectangle.Top + 1 + cornerradius + arrowwidth / 2 + imageHeight / 2);
                Point p6 = p1;
                Point p7 = new Point(myRectangle.Left + stripWidth + 1 - cornerradius, myRectangle.Top + 1 + cornerradius + arrowwidth);

                path.AddLine(p0, p1);
                path.AddLine(p1, p2);
                path.AddLine(p2, p3);
                path.AddLine(p3, p4);
                path.AddLine(p4, p5);
                path.AddLine(p5, p6);
                path.AddLine(p6, p7);
                path.CloseFigure();

                using (var bubbleBrush = new SolidBrush(backgroundColor))
                    g.FillPath(bubbleBrush, path);

                Bitmap initialsImage = GetNameImage();

                int inset = 0;
                int maxdimension;
                if (initialsImage.Width > initialsImage.Height)
                    maxdimension = initialsImage.Height;
                else
                    maxdimension = initialsImage.Width;

                g.DrawImage(initialsImage, new Rectangle(p3.X, p3.Y, imageWidth, imageHeight), new Rectangle(inset, inset, maxdimension - 2 * inset, maxdimension - 2 * inset), GraphicsUnit.Pixel);
                initialsImage.Dispose();
            }
            path.Dispose();
        }

        /// <summary>
        /// Returns the first character plus the one after the first space, or else the first two
        /// characters, uppercased. Examples: "ada lee" gives "AL", "ada" and "ada " give "AD", "a"
        /// gives "A", and "" gives "". senderName must not be null.
        /// </summary>
        private string GetUsernameInitials()
        {
            string initials = senderName.Length > 0 ? senderName.Substring(0, 1) : "";
            if (senderName.Contains(" ") && (senderName.Length > senderName.IndexOf(" ") + 1))
            {
                initials += senderName.Substring(senderName.IndexOf(" ") + 1, 1);
            }
            else if (senderName.Length >= 2)
            {
                initials = senderName.Substring(0, 2);
            }
            initials = initials.ToUpper();
            return initials;
        }

        /// <summary>
        /// Renders the initials into a 16x16 bitmap with a 16 px bold font. The first letter is
        /// pushed 4 px left and the second is right-aligned and pushed 4 px right, so both are
        /// partly cropped. Empty initials give a plain filled square.
        /// </summary>
        private Bitmap GetNameImage()
        {
            Font initialsFont = new Font("Arial", imageHeight, FontStyle.Bold, GraphicsUnit.Pixel);
            var bitmap = new Bitmap(imageWidth, imageHeight);
            Graphics g = Graphics.FromImage(bitmap);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            // This local hides the field, so the square is grey for sent and blue for received,
            // whatever colour SetColors gave the bubble.
            Color backgroundColor = ChatRole == MessageRole.Sent ? Color.FromArgb(178,178,178) : Color.FromArgb(81, 139, 201);
                
            g.FillRectangle(new SolidBrush(backgroundColor), 0, 0, bitmap.Width, bitmap.Height);

            SizeF glyphSize;
            int dx;
            float dy;
            string initials = GetUsernameInitials();
                
            if (string.IsNullOrEmpty(initials))
            {
                g.Save();
                g.Dispose();
                initialsFont.Dispose();
                return bitmap;
            }

            glyphSize = g.MeasureString(initials[0].ToString(), initialsFont);
            dx = -4;
            // Centres the glyph vertically; a glyph taller than the square is top-aligned instead.
            dy = imageHeight > glyphSize.Height ? (imageHeight - glyphSize.Height) / 2 : 0;
            g.DrawString(initials[0].ToString(), initialsFont, Brushes.White, dx, dy);


            if (initials.Length > 1)
            {
                glyphSize = g.MeasureString(initials[1].ToString(), initialsFont);
                dy = imageHeight > glyphSize.Height ? (imageHeight - glyphSize.Height) / 2 : 0;
                dx = (int)(imageWidth > glyphSize.Width ? imageWidth - glyphSize.Width : 0);
                dx += 4;
                g.DrawString(initials[1].ToString(), initialsFont, Brushes.White, dx, dy);
            }
            
            g.Save();
            g.Dispose();
            initialsFont.Dispose();
            return bitmap;
        }

        /// <summary>
        /// The 30 px below the text box holds the top padding and the time line, which is placed at
        /// Height - 18.
        /// </summary>
        private void CalculateHeight()
        {
            Height = rtb.Height + 30;
        }

        /// <summary>
        /// The widest allowed width (Width - 42) is first used as the wrap width, then the box
        /// shrinks to the measured text, but never below the time field's width. With Width 300 the
        /// wrap width is 258; a 40 px message is widened to 100, and paintedSurfaceW becomes 145.
        /// </summary>
        private void SetLocationsAndSizes()
        {
            Graphics g = CreateGraphics();
            rtb.Width = Width - stripWidth - 10;

            // Undelivered text is measured in bold with eight leading spaces to leave room for the
            // warning icon, the spaces and the bold words Delivered puts in front. The box draws as
            // TextRenderer measures, not as Graphics.MeasureString does.
            String measuredText = delivered ? chattext : "        " + chattext;
            SizeF textSize = TextRenderer.MeasureText(g, measuredText, delivered ? chatFont : chatBoldFont, new Size(rtb.Width, 0), TextFormatFlags.WordBreak);
            g.Dispose();

            rtb.Width = (int)textSize.Width + 1;

            if (rtb.Width < tbxDate.Width)
                rtb.Width = tbxDate.Width;

            // Adds 7% to the height so the last wrapped line is not clipped.
            rtb.Height = (int)(textSize.Height * 1.07);

            paintedSurfaceW = rtb.Width + stripWidth + 10 + 3;

            // Sent text starts 8 px inside the bubble's left edge and the time ends 3 px left of
            // the strip. Received text starts 4 px right of the strip and the time ends 8 px
            // before paintedSurfaceW.
            if (chatRole == MessageRole.Sent)
            {
                tbxDate.Location = new Point(Width - stripWidth - tbxDate.Width - 3, Height - 18);
                rtb.Location = new Point(Width - paintedSurfaceW + 8, 7);
            }
            else
            {
                tbxDate.Location = new Point(paintedSurfaceW - tbxDate.Width - 8, Height - 18);
                rtb.Location = new Point(stripWidth + 4, 7);
            }
        }

        /// <summary>
        /// Undelivered shows a 16x16 red warning image over five leading spaces and bolds the next
        /// 16 characters. Setting this does not re-measure; the flag takes effect in layout on the
        /// next ChatText or size change.
        /// </summary>
        public bool Delivered
        {
            get { return delivered; }
            set
            {
                delivered = value;
                rtb.Clear();
                rtb.Controls.Clear();

                if (delivered == false)
                {
                    PictureBox pb = new PictureBox();
                    pb.Location = new Point(0, 0);
                    pb.Size = new Size(16, 16);
                    pb.BackgroundImageLayout = ImageLayout.Zoom;
                    pb.BackgroundImage = Mellalio.Tray.Properties.Resources.warning_red;
                    rtb.Controls.Add(pb);
                    rtb.Text = "     " + ChatText;
                    rtb.Select(5, 16);
                    rtb.SelectionFont = new Font(rtb.SelectionFont, FontStyle.Bold);
                    rtb.DeselectAll();
                }
                else
                {
                    rtb.Text = ChatText;
                }

            }
        }

        /// <summary>
        /// Role decides colours and which side the bubble sits on, so layout is redone at once.
        /// </summary>
        public MessageRole ChatRole
        {
            set
            {
                chatRole = value;
                SetColors();
                SetLocationsAndSizes();
                CalculateHeight();
            }
            get
            {
                return chatRole;
            }
        }

        public string SenderName
        {
            get { return senderName; }
            set { senderName = value; }
        }

        public string ChatText
        {
            get
            {
                return chattext;
            }
            set
            {
                chattext = value;
                // Shows the text as Delivered does, with the warning prefix while undelivered.
                Delivered = delivered;
                SetLocationsAndSizes();
                CalculateHeight();
            }
        }

        public string Time
        {
            get { return time; }
            set
            {
                time = value;
                tbxDate.Text = Time;
            }
        }

        /// <summary>
        /// Received bubbles are light blue and sent ones light grey, both with grey text. The time
        /// field and text box take the bubble colour so they blend into it.
        /// </summary>
        private void SetColors()
        {
            if (chatRole == MessageRole.Received)
            {
                Color bubbleColor = Color.FromArgb(220, 232, 244);
                Color textColor = Color.FromArgb(102, 102, 102);

                tbxDate.BackColor = bubbleColor;
                tbxDate.ForeColor = textColor;

                rtb.BackColor = bubbleColor;
                rtb.ForeColor = textColor;

                backgroundColor = bubbleColor;
            }
            else
            {
                Color bubbleColor = Color.FromArgb(228, 228, 228);
                Color textColor = Color.FromArgb(102, 102, 102);

                tbxDate.BackColor = bubbleColor;
                tbxDate.ForeColor = textColor;

                rtb.BackColor = bubbleColor;
                rtb.ForeColor = textColor;

                backgroundColor = bubbleColor;
            }
        }
        /// <summary>
        /// Example output: "[12:05] Tech: hello".
        /// </summary>
        public override string ToString()
        {
            return string.Format("[{0}] {1}: {2}", Time, SenderName, ChatText);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private IContainer components = null;
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // ChatBubble
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Name = "ChatBubble";
            ResumeLayout(false);
        }
    }
}
