using System;
using System.Drawing;

namespace LADataEditor.Data
{
	/// <summary>
	/// 色情報
	/// </summary>
	public class ColorInfo : ICloneable
	{
		#region フィールド変数
		protected string name = string.Empty;
		protected Color displayColor = System.Drawing.Color.Empty;				//!<< 表示色
		protected Color productColor = System.Drawing.Color.Empty;				//!<< RS485データ色
        protected static int displayMagnification = 17;                    		//!< ＬＥＤカラー値を１７倍して、画面表示用の値を作る
		#endregion

        #region クラス変数
        public static Color BlankColor = Color.FromArgb(0, 0, 0);				//!<< 空白色
		public static int BlankColorID = 0;										//!<< 空白色を示すカラーID
        #endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ColorInfo()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="name"></param>
		public ColorInfo(string name)
		{
			this.name = name;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="name"></param>
		/// <param name="displayColor"></param>
		/// <param name="productColor"></param>
		public ColorInfo(string name, Color displayColor, Color productColor)
		{
			this.name = name;
			this.displayColor = Color.FromArgb(displayColor.ToArgb());
			this.productColor = Color.FromArgb(productColor.ToArgb());
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="src"></param>
		public ColorInfo(ColorInfo src)
		{
			this.name = src.name;
			this.displayColor = Color.FromArgb(src.displayColor.ToArgb());
			this.productColor = Color.FromArgb(src.productColor.ToArgb());
		}

		/// <summary>
		/// 表示色の取得
		/// </summary>
		public Color DisplayColor
		{
            get { return displayColor; }
		}

		/// <summary>
		/// ＬＥＤカラー値
		/// </summary>
		public Color ProductColor
		{
            get { return productColor; }
		}

		/// <summary>
		/// 名前を取得
		/// </summary>
		public string Name
		{
			get { return name; }
		}

		/// <summary>
		/// 色名を持っているか？
		/// </summary>
		public bool HasName
		{
			get
			{
				if (false == string.IsNullOrEmpty(name))
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// ＬＥＤカラー値から表示色をつくる
		/// </summary>
		/// <param name="productRed">ＬＥＤカラー値、赤</param>
		/// <param name="productGreen">ＬＥＤカラー値、緑</param>
		/// <param name="productBlue">ＬＥＤカラー値、青</param>
		/// <returns></returns>
        public static Color CreateDisplayColor(int productRed, int productGreen, int productBlue)
        {
            int r = productRed * displayMagnification;
            int g = productGreen * displayMagnification;
            int b = productBlue * displayMagnification;
            return Color.FromArgb(r, g, b);
        }

		/// <summary>
		/// ＲＧＢが０（黒）でした場合は、真。
		/// </summary>
		/// <param name="productRed">ＬＥＤカラー値、赤</param>
		/// <param name="productGreen">ＬＥＤカラー値、緑</param>
		/// <param name="productBlue">ＬＥＤカラー値、青</param>
		/// <returns></returns>
		public static bool IsBlankColor(int productRed, int productGreen, int productBlue)
		{
			if (ColorInfo.CreateDisplayColor(productRed, productGreen, productBlue).ToArgb() == ColorInfo.BlankColor.ToArgb())
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 表示色を設定する
		/// </summary>
		/// <param name="red"></param>
		/// <param name="green"></param>
		/// <param name="blue"></param>
		public void SetDisplayColor(int red, int green, int blue)
		{
			try
			{
				Color cDisp = Color.FromArgb(red, green, blue);
				if (cDisp != this.displayColor)
				{
					// 設定：表示色
					this.displayColor = cDisp;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// ＬＥＤカラー値を設定する
		/// </summary>
		/// <param name="red"></param>
		/// <param name="green"></param>
		/// <param name="blue"></param>
		public void SetProductColor(int red, int green, int blue)
		{
			try
			{
				Color cLED = Color.FromArgb(red, green, blue);
				if (cLED != this.productColor)
				{
					// 設定：LED色
					this.productColor = cLED;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 表示色を設定する
		/// </summary>
		/// <param name="argb"></param>
		public void SetDisplayColor(int argb)
		{
			try
			{
				Color cDisp = Color.FromArgb(argb);
				if (cDisp != this.displayColor)
				{
					// 設定：表示色
					this.displayColor = cDisp;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// ＬＥＤカラー値を設定する
		/// </summary>
		/// <param name="argb"></param>
		public void SetProductColor(int argb)
		{
			try
			{
				Color cLED = Color.FromArgb(argb);
				if (cLED != this.productColor)
				{
					// 設定：LED色
					this.productColor = cLED;
				}
			}
			catch
			{
			}
		}


		/// <summary>
		/// ＬＥＤ色が「red, green, blue」 と一致しているか。
		/// </summary>
		/// <param name="red"></param>
		/// <param name="green"></param>
		/// <param name="blue"></param>
		/// <returns></returns>
		public bool IsSameProductColor(int red, int green, int blue)
		{
			if (Color.FromArgb(red, green, blue) == this.productColor)
			{
				return true;
			}
			return false;
		}

		#region ICloneable メンバ
		public virtual object Clone()
		{
			return new ColorInfo(this);
		}
		#endregion
	}
}
