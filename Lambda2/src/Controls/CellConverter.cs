/*
 * Lets the resource loader build a Cell from its text form. The first comma-separated field
 * becomes FieldNo, and the next four go through FixedCellConverter.ToRectangle.
 */
namespace Hand.Fendevio.Lambda.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;

    /// <summary>"項目名,X,Y,幅,高さ" の文字列から Cell を作ります（.resx の読み込み用）</summary>
    public class CellConverter : TypeConverter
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
            string[] parts = text.Split(',');
            Cell cell = new Cell();
            cell.FieldNo = parts[0].Trim();
            // For example, "ITEM, 10, 20, 100, 18" gives FieldNo "ITEM" and Bounds (10, 20, 100,
            // 18). Fewer than five fields throw from ToRectangle.
            cell.Bounds = FixedCellConverter.ToRectangle(parts, 1);
            return cell;
        }
    }
}
