// Stands in for Mono.Android's Android.Graphics over SkiaSharp: real pixels in, real JPEG/PNG out.
using System;
using System.IO;
using SkiaSharp;

namespace Android.Graphics
{
    public struct Color
    {
        public byte A, R, G, B;
        public Color(int argb) { A = (byte)(argb >> 24); R = (byte)(argb >> 16); G = (byte)(argb >> 8); B = (byte)argb; }
        public static Color Black => new Color(unchecked((int)0xFF000000));
        public static Color White => new Color(unchecked((int)0xFFFFFFFF));
        public int ToArgb() => (A << 24) | (R << 16) | (G << 8) | B;
        internal SKColor Sk => new SKColor(R, G, B, A);
        public override string ToString() => "#" + ToArgb().ToString("X8");
    }

    [Flags]
    public enum PaintFlags { AntiAlias = 1, StrikeThruText = 16 }

    public class Bitmap : Java.Lang.Object
    {
        internal SKBitmap Sk;
        internal Bitmap(SKBitmap sk) { Sk = sk; }
        public int Width => Sk.Width;
        public int Height => Sk.Height;

        public enum CompressFormat { Jpeg, Png }

        public sealed class Config : Java.Lang.Object
        {
            public static readonly Config Argb8888 = new Config();
        }

        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            var sk = new SKBitmap(width, height, SKColorType.Rgba8888, SKAlphaType.Premul);
            sk.Erase(SKColors.Transparent);
            return new Bitmap(sk);
        }

        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height)
        {
            var sk = new SKBitmap(width, height, SKColorType.Rgba8888, SKAlphaType.Premul);
            source.Sk.ExtractSubset(sk, new SKRectI(x, y, x + width, y + height));
            return new Bitmap(sk.Copy());
        }

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
            => new Bitmap(src.Sk.Resize(new SKImageInfo(dstWidth, dstHeight, SKColorType.Rgba8888, SKAlphaType.Premul), new SKSamplingOptions(filter ? SKFilterMode.Linear : SKFilterMode.Nearest)));

        public Bitmap Copy() => new Bitmap(Sk.Copy());

        /// <summary>
        /// This returns true or throws. Android's compress instead returns false when the bitmap
        /// cannot be compressed.
        /// </summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            using (var image = SKImage.FromBitmap(Sk))
            using (var data = image.Encode(format == CompressFormat.Png ? SKEncodedImageFormat.Png : SKEncodedImageFormat.Jpeg, quality))
                data.SaveTo(stream);
            return true;
        }

        public override void Dispose() { }
    }

    public static class BitmapFactory
    {
        public class Options : Java.Lang.Object
        {
            public bool InMutable;
            public int OutWidth, OutHeight;
        }

        public static Bitmap DecodeFile(string pathName) => DecodeFile(pathName, null);

        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            if (!File.Exists(pathName)) return null;
            return Decode(SKBitmap.Decode(pathName), opts);
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
            => Decode(SKBitmap.Decode(new ReadOnlySpan<byte>(data, offset, length)), null);

        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id) => DecodeResource(res, id, null);

        /// <summary>Reads Resources/drawable/NAME.png; missing art is a blank placeholder image.</summary>
        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id, Options opts)
        {
            string file = Path.Combine(AndroidHost.Device.AppDir, "Resources", "drawable", AndroidHost.Device.ResourceName("Drawable", id) + ".png");
            if (File.Exists(file)) return DecodeFile(file, opts);
            var blank = new SKBitmap(100, 100);
            blank.Erase(SKColors.White);
            return Decode(blank, opts);
        }

        static Bitmap Decode(SKBitmap sk, Options opts)
        {
            if (sk == null) return null;
            if (opts != null) { opts.OutWidth = sk.Width; opts.OutHeight = sk.Height; }
            if (sk.ColorType != SKColorType.Rgba8888)
            {
                var converted = sk.Copy(SKColorType.Rgba8888);
                sk.Dispose();
                sk = converted;
            }
            return new Bitmap(sk);
        }
    }

    public class Typeface : Java.Lang.Object
    {
        internal SKTypeface Sk;
        public static Typeface CreateFromFile(string path) => new Typeface { Sk = SKTypeface.FromFile(path) ?? SKTypeface.Default };
    }

    public class Rect : Java.Lang.Object
    {
        public int Left, Top, Right, Bottom;
        public Rect(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        internal SKRect Sk => new SKRect(Left, Top, Right, Bottom);
    }

    public class RectF : Java.Lang.Object
    {
        internal SKRect Sk;
        public RectF(Rect r) { Sk = r.Sk; }
    }

    public static class PorterDuff
    {
        public enum Mode { SrcIn }
    }

    public class Xfermode : Java.Lang.Object { internal SKBlendMode Blend; }

    public class PorterDuffXfermode : Xfermode
    {
        public PorterDuffXfermode(PorterDuff.Mode mode) { Blend = SKBlendMode.SrcIn; }
    }

    public class Shader : Java.Lang.Object
    {
        public enum TileMode { Clamp }
        internal SKShader Sk;
    }

    public class BitmapShader : Shader
    {
        public BitmapShader(Bitmap bitmap, TileMode x, TileMode y) { Sk = SKShader.CreateBitmap(bitmap.Sk.Copy(), SKShaderTileMode.Clamp, SKShaderTileMode.Clamp); }
    }

    public class Paint : Java.Lang.Object
    {
        internal readonly SKPaint Sk = new SKPaint();
        internal readonly SKFont Font = new SKFont();
        public Paint() { }
        public Paint(PaintFlags flags) { AntiAlias = flags.HasFlag(PaintFlags.AntiAlias); }
        public Color Color { set => Sk.Color = value.Sk; }
        public bool AntiAlias { get => Sk.IsAntialias; set { Sk.IsAntialias = value; Font.Edging = value ? SKFontEdging.Antialias : SKFontEdging.Alias; } }
        public bool FakeBoldText { get => Font.Embolden; set => Font.Embolden = value; }
        public float LetterSpacing { get; set; }
        public float TextSize { get => Font.Size; set => Font.Size = value; }
        public void SetTypeface(Typeface typeface) => Font.Typeface = typeface?.Sk;
        public void SetXfermode(Xfermode mode) => Sk.BlendMode = mode.Blend;
        public void SetShader(Shader shader) => Sk.Shader = shader.Sk;
        public float MeasureText(string text) => Font.MeasureText(text, Sk) + LetterSpacing * TextSize * text.Length;
        public override void Dispose() { }
    }

    public class Canvas : Java.Lang.Object
    {
        readonly SKCanvas sk;
        /// <summary>
        /// The stub builds a canvas on any bitmap. Android throws IllegalStateException for an
        /// immutable bitmap, such as one decoded without InMutable set.
        /// </summary>
        public Canvas(Bitmap bitmap) { sk = new SKCanvas(bitmap.Sk); }

        public void DrawText(string text, float x, float y, Paint paint)
        {
            if (paint.LetterSpacing == 0) { sk.DrawText(text, x, y, paint.Font, paint.Sk); return; }
            foreach (char ch in text)
            {
                string s = ch.ToString();
                sk.DrawText(s, x, y, paint.Font, paint.Sk);
                x += paint.Font.MeasureText(s, paint.Sk) + paint.LetterSpacing * paint.TextSize;
            }
        }

        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) => sk.DrawBitmap(bitmap.Sk, left, top, paint?.Sk);
        public void DrawBitmap(Bitmap bitmap, Rect src, Rect dst, Paint paint) => sk.DrawBitmap(bitmap.Sk, src.Sk, dst.Sk, paint?.Sk);
        /// <summary>
        /// The stub uses the Src blend mode, so the colour replaces the pixels, alpha included.
        /// Android's drawARGB blends the colour over the existing pixels in src-over mode.
        /// </summary>
        public void DrawARGB(int a, int r, int g, int b) => sk.DrawColor(new SKColor((byte)r, (byte)g, (byte)b, (byte)a), SKBlendMode.Src);
        public void DrawRoundRect(RectF rect, float rx, float ry, Paint paint) => sk.DrawRoundRect(rect.Sk, rx, ry, paint.Sk);
        public override void Dispose() { sk.Flush(); sk.Dispose(); }
    }

    /// <summary>
    /// The stub records nothing: its size is always 0 and Draw paints nothing. An Android Picture
    /// replays the drawing that was recorded into it.
    /// </summary>
    public class Picture : Java.Lang.Object
    {
        public int Width => 0;
        public int Height => 0;
        public void Draw(Canvas canvas) { }
    }
}
