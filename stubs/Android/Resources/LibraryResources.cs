// Stands in for the Resource classes of the bound libraries (CarouselView, Cheesebaron.ColorPickers,
// iTextSharpLGPLMonoForAndroid, Jazzy, Xamarin.Controls): the app's Resource.UpdateIdValues assigns them.
namespace CarouselView
{
    public partial class Resource
    {
        public partial class Attribute
        {
            /// <summary>
            /// Unlike the library's generated Resource class, whose fields start at its own
            /// resource ids, these have no initializer and read zero until they are assigned.
            /// </summary>
            public static int animateOnBoundary;
            public static int autoPlay;
            public static int centered;
            public static int disableAutoPlayOnUserInteraction;
            public static int fillColor;
            public static int indicatorGravity;
            public static int indicatorMarginHorizontal;
            public static int indicatorMarginVertical;
            public static int indicatorOrientation;
            public static int pageColor;
            public static int pageTransformer;
            public static int pageTransformInterval;
            public static int radius;
            public static int slideInterval;
            public static int snap;
            public static int strokeColor;
            public static int strokeWidth;
            public static int vpiCirclePageIndicatorStyle;
        }
        public partial class Boolean
        {
            public static int default_circle_indicator_centered;
            public static int default_circle_indicator_snap;
        }
        public partial class Color
        {
            public static int default_circle_indicator_fill_color;
            public static int default_circle_indicator_page_color;
            public static int default_circle_indicator_stroke_color;
            public static int vpi__background_holo_dark;
            public static int vpi__background_holo_light;
            public static int vpi__bright_foreground_disabled_holo_dark;
            public static int vpi__bright_foreground_disabled_holo_light;
            public static int vpi__bright_foreground_holo_dark;
            public static int vpi__bright_foreground_holo_light;
            public static int vpi__bright_foreground_inverse_holo_dark;
            public static int vpi__bright_foreground_inverse_holo_light;
        }
        public partial class Dimension
        {
            public static int default_circle_indicator_radius;
            public static int default_circle_indicator_stroke_width;
            public static int default_indicator_margin_horizontal;
            public static int default_indicator_margin_vertical;
        }
        public partial class Id
        {
            public static int bottom;
            public static int center;
            public static int center_horizontal;
            public static int center_vertical;
            public static int containerViewPager;
            public static int depth;
            public static int end;
            public static int flow;
            public static int horizontal;
            public static int indicator;
            public static int left;
            public static int right;
            public static int slide_over;
            public static int start;
            public static int top;
            public static int vertical;
            public static int zoom;
        }
        public partial class Integer
        {
            public static int default_circle_indicator_orientation;
        }
        public partial class Layout
        {
            public static int view_carousel;
        }
        public partial class String
        {
            public static int app_name;
        }
        public partial class Styleable
        {
            /// <summary>
            /// Styleable arrays start as null rather than filled with attribute ids, so indexing
            /// one before it is assigned throws.
            /// </summary>
            public static int[] CarouselView;
            public static int CarouselView_animateOnBoundary;
            public static int CarouselView_autoPlay;
            public static int CarouselView_disableAutoPlayOnUserInteraction;
            public static int CarouselView_fillColor;
            public static int CarouselView_indicatorGravity;
            public static int CarouselView_indicatorMarginHorizontal;
            public static int CarouselView_indicatorMarginVertical;
            public static int CarouselView_indicatorOrientation;
            public static int CarouselView_pageColor;
            public static int CarouselView_pageTransformer;
            public static int CarouselView_pageTransformInterval;
            public static int CarouselView_radius;
            public static int CarouselView_slideInterval;
            public static int CarouselView_snap;
            public static int CarouselView_strokeColor;
            public static int CarouselView_strokeWidth;
            public static int[] CirclePageIndicator;
            public static int CirclePageIndicator_android_background;
            public static int CirclePageIndicator_android_orientation;
            public static int CirclePageIndicator_centered;
            public static int CirclePageIndicator_fillColor;
            public static int CirclePageIndicator_pageColor;
            public static int CirclePageIndicator_radius;
            public static int CirclePageIndicator_snap;
            public static int CirclePageIndicator_strokeColor;
            public static int CirclePageIndicator_strokeWidth;
            public static int[] ViewPagerIndicator;
            public static int ViewPagerIndicator_vpiCirclePageIndicatorStyle;
        }
    }
}
namespace Cheesebaron.ColorPickers
{
    public partial class Resource
    {
        public partial class Id
        {
            /// <summary>
            /// Like the other fields here, these read zero until they are assigned.
            /// </summary>
            public static int color_picker_view;
            public static int new_color_panel;
            public static int old_color_panel;
        }
        public partial class Layout
        {
            public static int dialog_color_picker;
        }
    }
}
namespace iTextSharpLGPLMonoForAndroid
{
    public partial class Resource
    {
        public partial class String
        {
            public static int library_name;
        }
    }
}
namespace Jazzy
{
    public partial class Resource
    {
        public partial class Attribute
        {
            public static int outlineColor;
            public static int outlineEnabled;
        }
        public partial class Color
        {
            public static int holo_blue;
        }
        public partial class Styleable
        {
            /// <summary>
            /// Null until assigned, like the other styleable arrays.
            /// </summary>
            public static int[] JazzyViewPager;
            public static int JazzyViewPager_outlineColor;
            public static int JazzyViewPager_outlineEnabled;
        }
    }
}
namespace Xamarin.Controls
{
    public partial class Resource
    {
        public partial class Attribute
        {
            public static int captionText;
            public static int captionTextColor;
            public static int captionTextSize;
            public static int clearLabelText;
            public static int clearLabelTextColor;
            public static int clearLabelTextSize;
            public static int signatureLineColor;
            public static int signatureLineSpacing;
            public static int signatureLineWidth;
            public static int signaturePromptText;
            public static int signaturePromptTextColor;
            public static int signaturePromptTextSize;
            public static int strokeColor;
            public static int strokeWidth;
        }
        public partial class Color
        {
            public static int signature_pad_dark_color;
            public static int signature_pad_light_color;
        }
        public partial class Dimension
        {
            public static int signature_pad_font_size;
            public static int signature_pad_line_thickness;
            public static int signature_pad_narrow_spacing;
            public static int signature_pad_wide_spacing;
        }
        public partial class Drawable
        {
            public static int signature_pad_background;
        }
        public partial class Id
        {
            public static int background_image;
            public static int caption;
            public static int clear_label;
            public static int signature_canvas;
            public static int signature_line;
            public static int signature_prompt;
        }
        public partial class Layout
        {
            public static int signature_pad_layout;
        }
        public partial class String
        {
            public static int signature_pad_caption_text;
            public static int signature_pad_clear_label_text;
            public static int signature_pad_prompt_text;
        }
        public partial class Styleable
        {
            /// <summary>
            /// Null until assigned, so code reading it earlier fails where the library's own array
            /// would work.
            /// </summary>
            public static int[] SignaturePadView;
            public static int SignaturePadView_captionText;
            public static int SignaturePadView_captionTextColor;
            public static int SignaturePadView_captionTextSize;
            public static int SignaturePadView_clearLabelText;
            public static int SignaturePadView_clearLabelTextColor;
            public static int SignaturePadView_clearLabelTextSize;
            public static int SignaturePadView_signatureLineColor;
            public static int SignaturePadView_signatureLineSpacing;
            public static int SignaturePadView_signatureLineWidth;
            public static int SignaturePadView_signaturePromptText;
            public static int SignaturePadView_signaturePromptTextColor;
            public static int SignaturePadView_signaturePromptTextSize;
            public static int SignaturePadView_strokeColor;
            public static int SignaturePadView_strokeWidth;
        }
    }
}
