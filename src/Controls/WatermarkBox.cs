/*
 * Extends TextBox to show a placeholder in a separate color while no real text is entered. An
 * empty flag records whether the box currently holds the placeholder. Focus removes the
 * placeholder and restores the remembered foreground color. Losing focus with blank text puts the
 * placeholder back.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace AlveNix.Mellalio.Tray.Controls
{
	public class WatermarkBox : TextBox
    {
		string watermark;
		Color watermarkColor;
		Color foreColor;
		/// <summary>
		/// True while the visible text is the watermark or nothing, so Text reads as empty.
		/// </summary>
		bool empty;

		[Browsable(true)]
		public Color WatermarkColor
		{
			get
			{
				return this.watermarkColor;
			}
			set
			{
				this.watermarkColor = value;
				if( this.empty )
					base.ForeColor = this.watermarkColor;
			}
		}

		[Browsable(true)]
		public string Watermark
		{
			get
			{
				return this.watermark;
			}
			set
			{
				this.watermark = value;
				if( this.empty )
				{
					base.Text = this.watermark;
					base.ForeColor = this.watermarkColor;
				}
			}
		}

		public WatermarkBox()
			: base()
		{
			// No watermark is shown yet; it appears once Watermark is set or focus is lost with
			// blank text.
			this.empty = true;
			this.foreColor = base.ForeColor;
		}

		[Browsable(true)]
		public new Color ForeColor
		{
			get
			{
				return this.foreColor;
			}
			set
			{
				this.foreColor = value;
				if( !this.empty )
					base.ForeColor = value;
			}
		}

		public override string Text
		{
			get
			{
				if( this.empty )
					return string.Empty;
				else
					return base.Text;
			}
			set
			{
				base.Text = value;
				// Setting null or "" marks the box empty but leaves the text and color as they are
				// until focus is lost.
				this.empty = string.IsNullOrEmpty( value );
				if( !this.empty )
					base.ForeColor = this.foreColor;
			}
		}

		protected override void OnGotFocus( EventArgs e )
		{
			if( this.empty )
			{
				this.empty = false;
				base.ForeColor = this.foreColor;
				base.Text = string.Empty;
			}
			base.OnGotFocus( e );
		}

		protected override void OnLostFocus( EventArgs e )
		{
			base.OnLostFocus( e );
			if( string.IsNullOrEmpty( base.Text ) )
			{
				this.empty = true;
				base.ForeColor = this.watermarkColor;
				base.Text = this.watermark;
			}
			else
				this.empty = false;
		}
	}
}
