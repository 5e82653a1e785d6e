/*
 * Holds one color choice as an HTML color string plus two flags, one marking it as the default and
 * one as custom, serialized to JSON under the names value, isDefault and isCustom.
 */
using System;
using System.Drawing;
using Newtonsoft.Json;

namespace App.Dialogs
{
	/// <summary>
	/// Represents style information
	/// </summary>
	public class ColorSetting
	{
		private string value;
		private bool isDefault;
		private bool isCustom;

		public ColorSetting()
		{
			this.Value = ColorTranslator.ToHtml(Color.Black);
			this.IsDefault = true;
			this.IsCustom = false;
		}

		/// <summary>
		/// A default setting shows the localized default text whatever Value holds; otherwise it
		/// shows the lowercased color string, with the custom suffix only when IsCustom is set.
		/// </summary>
		public override string ToString()
		{
			string text = string.Empty;

			if (this.IsDefault)
				text = AppStrings.Default();
			else
			{
				text = this.Value.ToLowerInvariant();

				if (this.IsCustom)
					text += AppStrings.CustomSuffix();
			}

			return text;
		}

		public ColorSetting Clone()
		{
			ColorSetting copy = new ColorSetting();

			copy.Value = this.Value;
			copy.IsDefault = this.IsDefault;
			copy.IsCustom = this.IsCustom;

			return copy;
		}

		public static ColorSetting CreateDefault
		{
			get { return new ColorSetting(); }
		}

		[JsonProperty("value")]
		public string Value
		{
			get { return this.value; }
			set { this.value = value; }
		}

		[JsonProperty("isDefault")]
		public bool IsDefault
		{
			get { return this.isDefault; }
			set { this.isDefault = value; }
		}

		[JsonProperty("isCustom")]
		public bool IsCustom
		{
			get { return this.isCustom; }
			set { this.isCustom = value; }
		}
	}
}
