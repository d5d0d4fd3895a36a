#pragma warning disable 1591

namespace insuremax {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
    public partial class Resource {
        
        static Resource() {
            Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        
        public static void UpdateIdValues() {
            global::CarouselView.Resource.Attribute.animateOnBoundary = global::insuremax.Resource.Attribute.animateOnBoundary;
            global::CarouselView.Resource.Attribute.autoPlay = global::insuremax.Resource.Attribute.autoPlay;
            global::CarouselView.Resource.Attribute.centered = global::insuremax.Resource.Attribute.centered;
            global::CarouselView.Resource.Attribute.disableAutoPlayOnUserInteraction = global::insuremax.Resource.Attribute.disableAutoPlayOnUserInteraction;
            global::CarouselView.Resource.Attribute.fillColor = global::insuremax.Resource.Attribute.fillColor;
            global::CarouselView.Resource.Attribute.indicatorGravity = global::insuremax.Resource.Attribute.indicatorGravity;
            global::CarouselView.Resource.Attribute.indicatorMarginHorizontal = global::insuremax.Resource.Attribute.indicatorMarginHorizontal;
            global::CarouselView.Resource.Attribute.indicatorMarginVertical = global::insuremax.Resource.Attribute.indicatorMarginVertical;
            global::CarouselView.Resource.Attribute.indicatorOrientation = global::insuremax.Resource.Attribute.indicatorOrientation;
            global::CarouselView.Resource.Attribute.pageColor = global::insuremax.Resource.Attribute.pageColor;
            global::CarouselView.Resource.Attribute.pageTransformer = global::insuremax.Resource.Attribute.pageTransformer;
            global::CarouselView.Resource.Attribute.pageTransformInterval = global::insuremax.Resource.Attribute.pageTransformInterval;
            global::CarouselView.Resource.Attribute.radius = global::insuremax.Resource.Attribute.radius;
            global::CarouselView.Resource.Attribute.slideInterval = global::insuremax.Resource.Attribute.slideInterval;
            global::CarouselView.Resource.Attribute.snap = global::insuremax.Resource.Attribute.snap;
            global::CarouselView.Resource.Attribute.strokeColor = global::insuremax.Resource.Attribute.strokeColor;
            global::CarouselView.Resource.Attribute.strokeWidth = global::insuremax.Resource.Attribute.strokeWidth;
            global::CarouselView.Resource.Attribute.vpiCirclePageIndicatorStyle = global::insuremax.Resource.Attribute.vpiCirclePageIndicatorStyle;
            global::CarouselView.Resource.Boolean.default_circle_indicator_centered = global::insuremax.Resource.Boolean.default_circle_indicator_centered;
            global::CarouselView.Resource.Boolean.default_circle_indicator_snap = global::insuremax.Resource.Boolean.default_circle_indicator_snap;
            global::CarouselView.Resource.Color.default_circle_indicator_fill_color = global::insuremax.Resource.Color.default_circle_indicator_fill_color;
            global::CarouselView.Resource.Color.default_circle_indicator_page_color = global::insuremax.Resource.Color.default_circle_indicator_page_color;
            global::CarouselView.Resource.Color.default_circle_indicator_stroke_color = global::insuremax.Resource.Color.default_circle_indicator_stroke_color;
            global::CarouselView.Resource.Color.vpi__background_holo_dark = global::insuremax.Resource.Color.vpi__background_holo_dark;
            global::CarouselView.Resource.Color.vpi__background_holo_light = global::insuremax.Resource.Color.vpi__background_holo_light;
            global::CarouselView.Resource.Color.vpi__bright_foreground_disabled_holo_dark = global::insuremax.Resource.Color.vpi__bright_foreground_disabled_holo_dark;
            global::CarouselView.Resource.Color.vpi__bright_foreground_disabled_holo_light = global::insuremax.Resource.Color.vpi__bright_foreground_disabled_holo_light;
            global::CarouselView.Resource.Color.vpi__bright_foreground_holo_dark = global::insuremax.Resource.Color.vpi__bright_foreground_holo_dark;
            global::CarouselView.Resource.Color.vpi__bright_foreground_holo_light = global::insuremax.Resource.Color.vpi__bright_foreground_holo_light;
            global::CarouselView.Resource.Color.vpi__bright_foreground_inverse_holo_dark = global::insuremax.Resource.Color.vpi__bright_foreground_inverse_holo_dark;
            global::CarouselView.Resource.Color.vpi__bright_foreground_inverse_holo_light = global::insuremax.Resource.Color.vpi__bright_foreground_inverse_holo_light;
            global::CarouselView.Resource.Dimension.default_circle_indicator_radius = global::insuremax.Resource.Dimension.default_circle_indicator_radius;
            global::CarouselView.Resource.Dimension.default_circle_indicator_stroke_width = global::insuremax.Resource.Dimension.default_circle_indicator_stroke_width;
            global::CarouselView.Resource.Dimension.default_indicator_margin_horizontal = global::insuremax.Resource.Dimension.default_indicator_margin_horizontal;
            global::CarouselView.Resource.Dimension.default_indicator_margin_vertical = global::insuremax.Resource.Dimension.default_indicator_margin_vertical;
            global::CarouselView.Resource.Id.bottom = global::insuremax.Resource.Id.bottom;
            global::CarouselView.Resource.Id.center = global::insuremax.Resource.Id.center;
            global::CarouselView.Resource.Id.center_horizontal = global::insuremax.Resource.Id.center_horizontal;
            global::CarouselView.Resource.Id.center_vertical = global::insuremax.Resource.Id.center_vertical;
            global::CarouselView.Resource.Id.containerViewPager = global::insuremax.Resource.Id.containerViewPager;
            global::CarouselView.Resource.Id.depth = global::insuremax.Resource.Id.depth;
            global::CarouselView.Resource.Id.end = global::insuremax.Resource.Id.end;
            global::CarouselView.Resource.Id.flow = global::insuremax.Resource.Id.flow;
            global::CarouselView.Resource.Id.horizontal = global::insuremax.Resource.Id.horizontal;
            global::CarouselView.Resource.Id.indicator = global::insuremax.Resource.Id.indicator;
            global::CarouselView.Resource.Id.left = global::insuremax.Resource.Id.left;
            global::CarouselView.Resource.Id.right = global::insuremax.Resource.Id.right;
            global::CarouselView.Resource.Id.slide_over = global::insuremax.Resource.Id.slide_over;
            global::CarouselView.Resource.Id.start = global::insuremax.Resource.Id.start;
            global::CarouselView.Resource.Id.top = global::insuremax.Resource.Id.top;
            global::CarouselView.Resource.Id.vertical = global::insuremax.Resource.Id.vertical;
            global::CarouselView.Resource.Id.zoom = global::insuremax.Resource.Id.zoom;
            global::CarouselView.Resource.Integer.default_circle_indicator_orientation = global::insuremax.Resource.Integer.default_circle_indicator_orientation;
            global::CarouselView.Resource.Layout.view_carousel = global::insuremax.Resource.Layout.view_carousel;
            global::CarouselView.Resource.String.app_name = global::insuremax.Resource.String.app_name;
            global::CarouselView.Resource.Styleable.CarouselView = global::insuremax.Resource.Styleable.CarouselView;
            global::CarouselView.Resource.Styleable.CarouselView_animateOnBoundary = global::insuremax.Resource.Styleable.CarouselView_animateOnBoundary;
            global::CarouselView.Resource.Styleable.CarouselView_autoPlay = global::insuremax.Resource.Styleable.CarouselView_autoPlay;
            global::CarouselView.Resource.Styleable.CarouselView_disableAutoPlayOnUserInteraction = global::insuremax.Resource.Styleable.CarouselView_disableAutoPlayOnUserInteraction;
            global::CarouselView.Resource.Styleable.CarouselView_fillColor = global::insuremax.Resource.Styleable.CarouselView_fillColor;
            global::CarouselView.Resource.Styleable.CarouselView_indicatorGravity = global::insuremax.Resource.Styleable.CarouselView_indicatorGravity;
            global::CarouselView.Resource.Styleable.CarouselView_indicatorMarginHorizontal = global::insuremax.Resource.Styleable.CarouselView_indicatorMarginHorizontal;
            global::CarouselView.Resource.Styleable.CarouselView_indicatorMarginVertical = global::insuremax.Resource.Styleable.CarouselView_indicatorMarginVertical;
            global::CarouselView.Resource.Styleable.CarouselView_indicatorOrientation = global::insuremax.Resource.Styleable.CarouselView_indicatorOrientation;
            global::CarouselView.Resource.Styleable.CarouselView_pageColor = global::insuremax.Resource.Styleable.CarouselView_pageColor;
            global::CarouselView.Resource.Styleable.CarouselView_pageTransformer = global::insuremax.Resource.Styleable.CarouselView_pageTransformer;
            global::CarouselView.Resource.Styleable.CarouselView_pageTransformInterval = global::insuremax.Resource.Styleable.CarouselView_pageTransformInterval;
            global::CarouselView.Resource.Styleable.CarouselView_radius = global::insuremax.Resource.Styleable.CarouselView_radius;
            global::CarouselView.Resource.Styleable.CarouselView_slideInterval = global::insuremax.Resource.Styleable.CarouselView_slideInterval;
            global::CarouselView.Resource.Styleable.CarouselView_snap = global::insuremax.Resource.Styleable.CarouselView_snap;
            global::CarouselView.Resource.Styleable.CarouselView_strokeColor = global::insuremax.Resource.Styleable.CarouselView_strokeColor;
            global::CarouselView.Resource.Styleable.CarouselView_strokeWidth = global::insuremax.Resource.Styleable.CarouselView_strokeWidth;
            global::CarouselView.Resource.Styleable.CirclePageIndicator = global::insuremax.Resource.Styleable.CirclePageIndicator;
            global::CarouselView.Resource.Styleable.CirclePageIndicator_android_background = global::insuremax.Resource.Styleable.CirclePageIndicator_android_background;
            global::CarouselView.Resource.Styleable.CirclePageIndicator_android_orientation = global::insuremax.Resource.Styleable.CirclePageIndicator_android_orientation;
            global::CarouselView.Resource.Styleable.CirclePageIndicator_centered = global::insuremax.Resource.Styleable.CirclePageIndicator_centered;
            global::CarouselView.Resource.Styleable.CirclePageIndicator_fillColor = global::insuremax.Resource.Styleable.CirclePageIndicator_fillColor;
            global::CarouselView.Resource.Styleable.CirclePageIndicator_pageColor = global::insuremax.Resource.Styleable.CirclePageIndicator_pageColor;
            global::CarouselView.Resource.Styleable.CirclePageIndicator_radius = global::insuremax.Resource.Styleable.CirclePageIndicator_radius;
            global::CarouselView.Resource.Styleable.CirclePageIndicator_snap = global::insuremax.Resource.Styleable.CirclePageIndicator_snap;
            global::CarouselView.Resource.Styleable.CirclePageIndicator_strokeColor = global::insuremax.Resource.Styleable.CirclePageIndicator_strokeColor;
            global::CarouselView.Resource.Styleable.CirclePageIndicator_strokeWidth = global::insuremax.Resource.Styleable.CirclePageIndicator_strokeWidth;
            global::CarouselView.Resource.Styleable.ViewPagerIndicator = global::insuremax.Resource.Styleable.ViewPagerIndicator;
            global::CarouselView.Resource.Styleable.ViewPagerIndicator_vpiCirclePageIndicatorStyle = global::insuremax.Resource.Styleable.ViewPagerIndicator_vpiCirclePageIndicatorStyle;
            global::Cheesebaron.ColorPickers.Resource.Id.color_picker_view = global::insuremax.Resource.Id.color_picker_view;
            global::Cheesebaron.ColorPickers.Resource.Id.new_color_panel = global::insuremax.Resource.Id.new_color_panel;
            global::Cheesebaron.ColorPickers.Resource.Id.old_color_panel = global::insuremax.Resource.Id.old_color_panel;
            global::Cheesebaron.ColorPickers.Resource.Layout.dialog_color_picker = global::insuremax.Resource.Layout.dialog_color_picker;
            global::iTextSharpLGPLMonoForAndroid.Resource.String.library_name = global::insuremax.Resource.String.library_name;
            global::Jazzy.Resource.Attribute.outlineColor = global::insuremax.Resource.Attribute.outlineColor;
            global::Jazzy.Resource.Attribute.outlineEnabled = global::insuremax.Resource.Attribute.outlineEnabled;
            global::Jazzy.Resource.Color.holo_blue = global::insuremax.Resource.Color.holo_blue;
            global::Jazzy.Resource.Styleable.JazzyViewPager = global::insuremax.Resource.Styleable.JazzyViewPager;
            global::Jazzy.Resource.Styleable.JazzyViewPager_outlineColor = global::insuremax.Resource.Styleable.JazzyViewPager_outlineColor;
            global::Jazzy.Resource.Styleable.JazzyViewPager_outlineEnabled = global::insuremax.Resource.Styleable.JazzyViewPager_outlineEnabled;
            global::Xamarin.Controls.Resource.Attribute.captionText = global::insuremax.Resource.Attribute.captionText;
            global::Xamarin.Controls.Resource.Attribute.captionTextColor = global::insuremax.Resource.Attribute.captionTextColor;
            global::Xamarin.Controls.Resource.Attribute.captionTextSize = global::insuremax.Resource.Attribute.captionTextSize;
            global::Xamarin.Controls.Resource.Attribute.clearLabelText = global::insuremax.Resource.Attribute.clearLabelText;
            global::Xamarin.Controls.Resource.Attribute.clearLabelTextColor = global::insuremax.Resource.Attribute.clearLabelTextColor;
            global::Xamarin.Controls.Resource.Attribute.clearLabelTextSize = global::insuremax.Resource.Attribute.clearLabelTextSize;
            global::Xamarin.Controls.Resource.Attribute.signatureLineColor = global::insuremax.Resource.Attribute.signatureLineColor;
            global::Xamarin.Controls.Resource.Attribute.signatureLineSpacing = global::insuremax.Resource.Attribute.signatureLineSpacing;
            global::Xamarin.Controls.Resource.Attribute.signatureLineWidth = global::insuremax.Resource.Attribute.signatureLineWidth;
            global::Xamarin.Controls.Resource.Attribute.signaturePromptText = global::insuremax.Resource.Attribute.signaturePromptText;
            global::Xamarin.Controls.Resource.Attribute.signaturePromptTextColor = global::insuremax.Resource.Attribute.signaturePromptTextColor;
            global::Xamarin.Controls.Resource.Attribute.signaturePromptTextSize = global::insuremax.Resource.Attribute.signaturePromptTextSize;
            global::Xamarin.Controls.Resource.Attribute.strokeColor = global::insuremax.Resource.Attribute.strokeColor;
            global::Xamarin.Controls.Resource.Attribute.strokeWidth = global::insuremax.Resource.Attribute.strokeWidth;
            global::Xamarin.Controls.Resource.Color.signature_pad_dark_color = global::insuremax.Resource.Color.signature_pad_dark_color;
            global::Xamarin.Controls.Resource.Color.signature_pad_light_color = global::insuremax.Resource.Color.signature_pad_light_color;
            global::Xamarin.Controls.Resource.Dimension.signature_pad_font_size = global::insuremax.Resource.Dimension.signature_pad_font_size;
            global::Xamarin.Controls.Resource.Dimension.signature_pad_line_thickness = global::insuremax.Resource.Dimension.signature_pad_line_thickness;
            global::Xamarin.Controls.Resource.Dimension.signature_pad_narrow_spacing = global::insuremax.Resource.Dimension.signature_pad_narrow_spacing;
            global::Xamarin.Controls.Resource.Dimension.signature_pad_wide_spacing = global::insuremax.Resource.Dimension.signature_pad_wide_spacing;
            global::Xamarin.Controls.Resource.Drawable.signature_pad_background = global::insuremax.Resource.Drawable.signature_pad_background;
            global::Xamarin.Controls.Resource.Id.background_image = global::insuremax.Resource.Id.background_image;
            global::Xamarin.Controls.Resource.Id.caption = global::insuremax.Resource.Id.caption;
            global::Xamarin.Controls.Resource.Id.clear_label = global::insuremax.Resource.Id.clear_label;
            global::Xamarin.Controls.Resource.Id.signature_canvas = global::insuremax.Resource.Id.signature_canvas;
            global::Xamarin.Controls.Resource.Id.signature_line = global::insuremax.Resource.Id.signature_line;
            global::Xamarin.Controls.Resource.Id.signature_prompt = global::insuremax.Resource.Id.signature_prompt;
            global::Xamarin.Controls.Resource.Layout.signature_pad_layout = global::insuremax.Resource.Layout.signature_pad_layout;
            global::Xamarin.Controls.Resource.String.signature_pad_caption_text = global::insuremax.Resource.String.signature_pad_caption_text;
            global::Xamarin.Controls.Resource.String.signature_pad_clear_label_text = global::insuremax.Resource.String.signature_pad_clear_label_text;
            global::Xamarin.Controls.Resource.String.signature_pad_prompt_text = global::insuremax.Resource.String.signature_pad_prompt_text;
            global::Xamarin.Controls.Resource.Styleable.SignaturePadView = global::insuremax.Resource.Styleable.SignaturePadView;
            global::Xamarin.Controls.Resource.Styleable.SignaturePadView_captionText = global::insuremax.Resource.Styleable.SignaturePadView_captionText;
            global::Xamarin.Controls.Resource.Styleable.SignaturePadView_captionTextColor = global::insuremax.Resource.Styleable.SignaturePadView_captionTextColor;
            global::Xamarin.Controls.Resource.Styleable.SignaturePadView_captionTextSize = global::insuremax.Resource.Styleable.SignaturePadView_captionTextSize;
            global::Xamarin.Controls.Resource.Styleable.SignaturePadView_clearLabelText = global::insuremax.Resource.Styleable.SignaturePadView_clearLabelText;
            global::Xamarin.Controls.Resource.Styleable.SignaturePadView_clearLabelTextColor = global::insuremax.Resource.Styleable.SignaturePadView_clearLabelTextColor;
            global::Xamarin.Controls.Resource.Styleable.SignaturePadView_clearLabelTextSize = global::insuremax.Resource.Styleable.SignaturePadView_clearLabelTextSize;
            global::Xamarin.Controls.Resource.Styleable.SignaturePadView_signatureLineColor = global::insuremax.Resource.Styleable.SignaturePadView_signatureLineColor;
            global::Xamarin.Controls.Resource.Styleable.SignaturePadView_signatureLineSpacing = global::insuremax.Resource.Styleable.SignaturePadView_signatureLineSpacing;
            global::Xamarin.Controls.Resource.Styleable.SignaturePadView_signatureLineWidth = global::insuremax.Resource.Styleable.SignaturePadView_signatureLineWidth;
            global::Xamarin.Controls.Resource.Styleable.SignaturePadView_signaturePromptText = global::insuremax.Resource.Styleable.SignaturePadView_signaturePromptText;
            global::Xamarin.Controls.Resource.Styleable.SignaturePadView_signaturePromptTextColor = global::insuremax.Resource.Styleable.SignaturePadView_signaturePromptTextColor;
            global::Xamarin.Controls.Resource.Styleable.SignaturePadView_signaturePromptTextSize = global::insuremax.Resource.Styleable.SignaturePadView_signaturePromptTextSize;
            global::Xamarin.Controls.Resource.Styleable.SignaturePadView_strokeColor = global::insuremax.Resource.Styleable.SignaturePadView_strokeColor;
            global::Xamarin.Controls.Resource.Styleable.SignaturePadView_strokeWidth = global::insuremax.Resource.Styleable.SignaturePadView_strokeWidth;
        }
        
        public Resource() {
        }
        
        public class Animation {
            
            // aapt resource value: 0x7f010000
            public const int abc_fade_in = 2130771968;
            
            // aapt resource value: 0x7f010001
            public const int abc_fade_out = 2130771969;
            
            // aapt resource value: 0x7f010002
            public const int abc_grow_fade_in_from_bottom = 2130771970;
            
            // aapt resource value: 0x7f010003
            public const int abc_popup_enter = 2130771971;
            
            // aapt resource value: 0x7f010004
            public const int abc_popup_exit = 2130771972;
            
            // aapt resource value: 0x7f010005
            public const int abc_shrink_fade_out_from_bottom = 2130771973;
            
            // aapt resource value: 0x7f010006
            public const int abc_slide_in_bottom = 2130771974;
            
            // aapt resource value: 0x7f010007
            public const int abc_slide_in_top = 2130771975;
            
            // aapt resource value: 0x7f010008
            public const int abc_slide_out_bottom = 2130771976;
            
            // aapt resource value: 0x7f010009
            public const int abc_slide_out_top = 2130771977;
            
            // aapt resource value: 0x7f01000a
            public const int abc_tooltip_enter = 2130771978;
            
            // aapt resource value: 0x7f01000b
            public const int abc_tooltip_exit = 2130771979;
            
            // aapt resource value: 0x7f01000c
            public const int design_bottom_sheet_slide_in = 2130771980;
            
            // aapt resource value: 0x7f01000d
            public const int design_bottom_sheet_slide_out = 2130771981;
            
            // aapt resource value: 0x7f01000e
            public const int design_snackbar_in = 2130771982;
            
            // aapt resource value: 0x7f01000f
            public const int design_snackbar_out = 2130771983;
            
            // aapt resource value: 0x7f010010
            public const int fab_scale_down = 2130771984;
            
            // aapt resource value: 0x7f010011
            public const int fab_scale_up = 2130771985;
            
            // aapt resource value: 0x7f010012
            public const int fab_slide_in_from_left = 2130771986;
            
            // aapt resource value: 0x7f010013
            public const int fab_slide_in_from_right = 2130771987;
            
            // aapt resource value: 0x7f010014
            public const int fab_slide_out_to_left = 2130771988;
            
            // aapt resource value: 0x7f010015
            public const int fab_slide_out_to_right = 2130771989;
            
            // aapt resource value: 0x7f010016
            public const int fade_in = 2130771990;
            
            // aapt resource value: 0x7f010017
            public const int fade_out = 2130771991;
            
            // aapt resource value: 0x7f010018
            public const int left_to_right = 2130771992;
            
            // aapt resource value: 0x7f010019
            public const int push_down_in = 2130771993;
            
            // aapt resource value: 0x7f01001a
            public const int push_down_out = 2130771994;
            
            // aapt resource value: 0x7f01001b
            public const int push_up_in = 2130771995;
            
            // aapt resource value: 0x7f01001c
            public const int push_up_out = 2130771996;
            
            // aapt resource value: 0x7f01001d
            public const int right_to_left = 2130771997;
            
            // aapt resource value: 0x7f01001e
            public const int slide_bottom_in = 2130771998;
            
            // aapt resource value: 0x7f01001f
            public const int slide_in_left = 2130771999;
            
            // aapt resource value: 0x7f010020
            public const int slide_in_right = 2130772000;
            
            // aapt resource value: 0x7f010021
            public const int slide_out_left = 2130772001;
            
            // aapt resource value: 0x7f010022
            public const int slide_out_right = 2130772002;
            
            // aapt resource value: 0x7f010023
            public const int slide_top_out = 2130772003;
            
            static Animation() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Animation() {
            }
        }
        
        public class Animator {
            
            // aapt resource value: 0x7f020000
            public const int design_appbar_state_list_animator = 2130837504;
            
            // aapt resource value: 0x7f020001
            public const int design_fab_hide_motion_spec = 2130837505;
            
            // aapt resource value: 0x7f020002
            public const int design_fab_show_motion_spec = 2130837506;
            
            // aapt resource value: 0x7f020003
            public const int mtrl_btn_state_list_anim = 2130837507;
            
            // aapt resource value: 0x7f020004
            public const int mtrl_btn_unelevated_state_list_anim = 2130837508;
            
            // aapt resource value: 0x7f020005
            public const int mtrl_chip_state_list_anim = 2130837509;
            
            // aapt resource value: 0x7f020006
            public const int mtrl_fab_hide_motion_spec = 2130837510;
            
            // aapt resource value: 0x7f020007
            public const int mtrl_fab_show_motion_spec = 2130837511;
            
            // aapt resource value: 0x7f020008
            public const int mtrl_fab_transformation_sheet_collapse_spec = 2130837512;
            
            // aapt resource value: 0x7f020009
            public const int mtrl_fab_transformation_sheet_expand_spec = 2130837513;
            
            static Animator() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Animator() {
            }
        }
        
        public class Array {
            
            // aapt resource value: 0x7f030000
            public const int cert_mode = 2130903040;
            
            // aapt resource value: 0x7f030001
            public const int colorNames = 2130903041;
            
            // aapt resource value: 0x7f030002
            public const int colors = 2130903042;
            
            // aapt resource value: 0x7f030003
            public const int language = 2130903043;
            
            // aapt resource value: 0x7f030004
            public const int salutation = 2130903044;
            
            static Array() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Array() {
            }
        }
    }
}
#pragma warning restore 1591
