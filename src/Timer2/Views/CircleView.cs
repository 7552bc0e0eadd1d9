/*
 * A beat indicator that draws a centred square whose look depends on a three-way BeatState and on
 * the Played flag. Clicking the view cycles the state and redraws it. Setting Played swaps both
 * the square's relative size and its fill colour. OnDraw then picks a filled square, a filled
 * square plus a bottom line, or an outline, depending on the state.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Util;

namespace Timer2.Views
{
	/// <summary>
	/// Clicks cycle through these values, and OnDraw uses them to choose how the beat is drawn.
	/// </summary>
	public enum BeatState
	{
		mute,
		normal,
		accent
	}

	public class CircleView : View
	{
		private Paint paint;
		private Paint strokePaint;

		private bool _played;
		/// <summary>
		/// True selects LargeRadius and SelectedBeatColor, false selects SmallRadius and BeatColor.
		/// SmallRadius and LargeRadius default to 0, so set them before assigning Played.
		/// </summary>
		public bool Played
		{
			get => _played;
			set
			{
				if (value)
				{
					Radius = LargeRadius;
					SetColor(SelectedBeatColor);
				}
				else
				{
					Radius = SmallRadius;
					SetColor(BeatColor);
				}

				_played = value;
			}
		}

		public float SmallRadius { get; set; }
		public float LargeRadius { get; set; }

		/// <summary>
		/// Fraction of the view's width used as the square's side. The 0.5 default applies until
		/// Played is first assigned.
		/// </summary>
		private float Radius { get; set; } = 0.5f;

		public Color BeatColor {get; set; }

		public Color SelectedBeatColor { get; set; }

		internal BeatState state = BeatState.normal;

		public CircleView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}

		public CircleView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize();
		}

		private void Initialize()
		{
			paint = new Paint();
			Color c = Color.ParseColor("Gray");
			paint.SetARGB(c.A, c.R, c.G, c.B);
			paint.TextSize = 48;
			paint.TextAlign = Paint.Align.Center;
			Click += CircleView_Click;

			strokePaint = new Paint();
			c = Color.ParseColor("Gray");
			strokePaint.SetARGB(c.A, c.R, c.G, c.B);
			strokePaint.StrokeWidth = 1;
			strokePaint.SetStyle(Paint.Style.Stroke);
			strokePaint.AntiAlias = true;
		}

		/// <summary>
		/// Cycles mute to normal to accent and back to mute. Invalidate makes OnDraw render the new
		/// state.
		/// </summary>
		private void CircleView_Click(object sender, EventArgs e)
		{
			if (state == BeatState.mute)
			{
				state = BeatState.normal;
			}
			else if (state == BeatState.normal)
			{
				state = BeatState.accent;
			}
			else if (state == BeatState.accent)
			{
				state = BeatState.mute;
			}

			Invalidate();
		}

		/// <summary>
		/// Changes only the fill paint; the outline and the accent line keep using strokePaint's
		/// gray.
		/// </summary>
		public void SetColor(Color c)
		{
			paint.SetARGB(c.A, c.R, c.G, c.B);
		}

		protected override void OnDraw(Canvas canvas)
		{
			base.OnDraw(canvas);

			if(state == BeatState.normal)
			{
				// Example: Radius 0.5, Width 200, Height 100 gives size 100 and the rectangle
				// (50,0)-(150,100). The side follows width only, so a shorter view can clip the
				// square.
				var size = Radius * Width;
				canvas.DrawRect(Width / 2 - size / 2f, Height / 2 - size / 2f, Width / 2 + size / 2f, Height / 2 + size / 2f, paint);
			}

			if (state == BeatState.accent)
			{
				var size = Radius * Width;
				canvas.DrawRect(Width / 2 - size / 2f, Height / 2 - size / 2f, Width / 2 + size / 2f, Height / 2 + size / 2f, paint);
				// The accent is marked by a one-pixel line along the bottom edge.
				canvas.DrawLine(0, Height - 1, Width,  Height - 1, strokePaint);
			}

			if (state == BeatState.mute)
			{
				// A muted beat is filled only while it is playing; otherwise only its outline is
				// drawn.
				if (Played)
				{
					var size = Radius * Width;
					canvas.DrawRect(Width / 2 - size / 2f, Height / 2 - size / 2f, Width / 2 + size / 2f, Height / 2 + size / 2f, paint);
				}
				else
				{
					var size = Radius * Width;
					canvas.DrawRect(Width / 2 - size / 2f, Height / 2 - size / 2f, Width / 2 + size / 2f, Height / 2 + size / 2f, strokePaint);
				}
			}
		}
	}
}
