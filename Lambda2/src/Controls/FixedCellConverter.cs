/*
 * Turns the resource text of a FixedCell into its bounds and caption. It also provides
 * ToRectangle, which CellConverter uses with a different start index.
 */
namespace Hand.Fendevio.Lambda.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;

    /// <summary>"X,Y,幅,高さ,文字" の文字列から FixedCell を作ります（.resx の読み込み用）</summary>
    public class FixedCellConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context_, Type sourceType_)
        {
            return sourceType_ == typeof(string) || base.CanConvertFrom(context_, sourceType_);
        }

        public override object ConvertFrom(ITypeDescriptorContext context_, CultureInfo culture_, object value_)
        {
            string text = value_ as string;
            if (text == null)
            {
                return base.ConvertFrom(context_, culture_, value_);
            }
            // Limiting the split to five parts keeps any commas after the fourth inside the
            // caption. For example, "0,0,120,18,A, B" gives Text "A, B", untrimmed.
            string[] parts = text.Split(new[] { ',' }, 5);
            FixedCell cell = new FixedCell();
            cell.Bounds = ToRectangle(parts, 0);
            // With only four fields, the caption is empty.
            cell.Text = parts.Length > 4 ? parts[4] : string.Empty;
            return cell;
        }

        /// <summary>parts_ の start_ から4つ（X,Y,幅,高さ）を Rectangle にします</summary>
        internal static Rectangle ToRectangle(string[] parts_, int start_)
        {
            int[] values = new int[4];
            for (int i = 0; i < 4; i++)
            {
                // Trimming and invariant culture accept " 10". A missing field throws
                // IndexOutOfRangeException, and a non-integer throws FormatException.
                values[i] = int.Parse(parts_[start_ + i].Trim(), CultureInfo.InvariantCulture);
            }
            return new Rectangle(values[0], values[1], values[2], values[3]);
        }
    }
}
