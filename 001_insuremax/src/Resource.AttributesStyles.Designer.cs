#pragma warning disable 1591

namespace insuremax
{
	public partial class Resource
	{
		public partial class Attribute
		{
			// aapt resource value: 0x7f040000
			public const int animateOnBoundary = 2130968576;
			// aapt resource value: 0x7f040001
			public const int autoPlay = 2130968577;
			// aapt resource value: 0x7f040002
			public const int captionText = 2130968578;
			// aapt resource value: 0x7f040003
			public const int captionTextColor = 2130968579;
			// aapt resource value: 0x7f040004
			public const int captionTextSize = 2130968580;
			// aapt resource value: 0x7f040005
			public const int centered = 2130968581;
			// aapt resource value: 0x7f040006
			public const int clearLabelText = 2130968582;
			// aapt resource value: 0x7f040007
			public const int clearLabelTextColor = 2130968583;
			// aapt resource value: 0x7f040008
			public const int clearLabelTextSize = 2130968584;
			// aapt resource value: 0x7f040009
			public const int disableAutoPlayOnUserInteraction = 2130968585;
			// aapt resource value: 0x7f04000a
			public const int fillColor = 2130968586;
			// aapt resource value: 0x7f04000b
			public const int indicatorGravity = 2130968587;
			// aapt resource value: 0x7f04000c
			public const int indicatorMarginHorizontal = 2130968588;
			// aapt resource value: 0x7f04000d
			public const int indicatorMarginVertical = 2130968589;
			// aapt resource value: 0x7f04000e
			public const int indicatorOrientation = 2130968590;
			// aapt resource value: 0x7f04000f
			public const int outlineColor = 2130968591;
			// aapt resource value: 0x7f040010
			public const int outlineEnabled = 2130968592;
			// aapt resource value: 0x7f040011
			public const int pageColor = 2130968593;
			// aapt resource value: 0x7f040012
			public const int pageTransformInterval = 2130968594;
			// aapt resource value: 0x7f040013
			public const int pageTransformer = 2130968595;
			// aapt resource value: 0x7f040014
			public const int radius = 2130968596;
			// aapt resource value: 0x7f040015
			public const int signatureLineColor = 2130968597;
			// aapt resource value: 0x7f040016
			public const int signatureLineSpacing = 2130968598;
			// aapt resource value: 0x7f040017
			public const int signatureLineWidth = 2130968599;
			// aapt resource value: 0x7f040018
			public const int signaturePromptText = 2130968600;
			// aapt resource value: 0x7f040019
			public const int signaturePromptTextColor = 2130968601;
			// aapt resource value: 0x7f04001a
			public const int signaturePromptTextSize = 2130968602;
			// aapt resource value: 0x7f04001b
			public const int slideInterval = 2130968603;
			// aapt resource value: 0x7f04001c
			public const int snap = 2130968604;
			// aapt resource value: 0x7f04001d
			public const int strokeColor = 2130968605;
			// aapt resource value: 0x7f04001e
			public const int strokeWidth = 2130968606;
			// aapt resource value: 0x7f04001f
			public const int vpiCirclePageIndicatorStyle = 2130968607;
		}
		public partial class Boolean
		{
			// aapt resource value: 0x7f050000
			public const int default_circle_indicator_centered = 2131034112;
			// aapt resource value: 0x7f050001
			public const int default_circle_indicator_snap = 2131034113;
		}
		public partial class Color
		{
			// aapt resource value: 0x7f060000
			public const int default_circle_indicator_fill_color = 2131099648;
			// aapt resource value: 0x7f060001
			public const int default_circle_indicator_page_color = 2131099649;
			// aapt resource value: 0x7f060002
			public const int default_circle_indicator_stroke_color = 2131099650;
			// aapt resource value: 0x7f060003
			public const int holo_blue = 2131099651;
			// aapt resource value: 0x7f060004
			public const int signature_pad_dark_color = 2131099652;
			// aapt resource value: 0x7f060005
			public const int signature_pad_light_color = 2131099653;
			// aapt resource value: 0x7f060006
			public const int vpi__background_holo_dark = 2131099654;
			// aapt resource value: 0x7f060007
			public const int vpi__background_holo_light = 2131099655;
			// aapt resource value: 0x7f060008
			public const int vpi__bright_foreground_disabled_holo_dark = 2131099656;
			// aapt resource value: 0x7f060009
			public const int vpi__bright_foreground_disabled_holo_light = 2131099657;
			// aapt resource value: 0x7f06000a
			public const int vpi__bright_foreground_holo_dark = 2131099658;
			// aapt resource value: 0x7f06000b
			public const int vpi__bright_foreground_holo_light = 2131099659;
			// aapt resource value: 0x7f06000c
			public const int vpi__bright_foreground_inverse_holo_dark = 2131099660;
			// aapt resource value: 0x7f06000d
			public const int vpi__bright_foreground_inverse_holo_light = 2131099661;
		}
		public partial class Dimension
		{
			// aapt resource value: 0x7f070000
			public const int default_circle_indicator_radius = 2131165184;
			// aapt resource value: 0x7f070001
			public const int default_circle_indicator_stroke_width = 2131165185;
			// aapt resource value: 0x7f070002
			public const int default_indicator_margin_horizontal = 2131165186;
			// aapt resource value: 0x7f070003
			public const int default_indicator_margin_vertical = 2131165187;
			// aapt resource value: 0x7f070004
			public const int signature_pad_font_size = 2131165188;
			// aapt resource value: 0x7f070005
			public const int signature_pad_line_thickness = 2131165189;
			// aapt resource value: 0x7f070006
			public const int signature_pad_narrow_spacing = 2131165190;
			// aapt resource value: 0x7f070007
			public const int signature_pad_wide_spacing = 2131165191;
		}
		public partial class Styleable
		{
			public static int[] CarouselView = new int[] { global::insuremax.Resource.Attribute.animateOnBoundary, global::insuremax.Resource.Attribute.autoPlay, global::insuremax.Resource.Attribute.disableAutoPlayOnUserInteraction, global::insuremax.Resource.Attribute.fillColor, global::insuremax.Resource.Attribute.indicatorGravity, global::insuremax.Resource.Attribute.indicatorMarginHorizontal, global::insuremax.Resource.Attribute.indicatorMarginVertical, global::insuremax.Resource.Attribute.indicatorOrientation, global::insuremax.Resource.Attribute.pageColor, global::insuremax.Resource.Attribute.pageTransformInterval, global::insuremax.Resource.Attribute.pageTransformer, global::insuremax.Resource.Attribute.radius, global::insuremax.Resource.Attribute.slideInterval, global::insuremax.Resource.Attribute.snap, global::insuremax.Resource.Attribute.strokeColor, global::insuremax.Resource.Attribute.strokeWidth };
			public const int CarouselView_animateOnBoundary = 0;
			public const int CarouselView_autoPlay = 1;
			public const int CarouselView_disableAutoPlayOnUserInteraction = 2;
			public const int CarouselView_fillColor = 3;
			public const int CarouselView_indicatorGravity = 4;
			public const int CarouselView_indicatorMarginHorizontal = 5;
			public const int CarouselView_indicatorMarginVertical = 6;
			public const int CarouselView_indicatorOrientation = 7;
			public const int CarouselView_pageColor = 8;
			public const int CarouselView_pageTransformInterval = 9;
			public const int CarouselView_pageTransformer = 10;
			public const int CarouselView_radius = 11;
			public const int CarouselView_slideInterval = 12;
			public const int CarouselView_snap = 13;
			public const int CarouselView_strokeColor = 14;
			public const int CarouselView_strokeWidth = 15;
			public static int[] CirclePageIndicator = new int[] { 0x010100d4, 0x010100c4, global::insuremax.Resource.Attribute.centered, global::insuremax.Resource.Attribute.fillColor, global::insuremax.Resource.Attribute.pageColor, global::insuremax.Resource.Attribute.radius, global::insuremax.Resource.Attribute.snap, global::insuremax.Resource.Attribute.strokeColor, global::insuremax.Resource.Attribute.strokeWidth };
			public const int CirclePageIndicator_android_background = 0;
			public const int CirclePageIndicator_android_orientation = 1;
			public const int CirclePageIndicator_centered = 2;
			public const int CirclePageIndicator_fillColor = 3;
			public const int CirclePageIndicator_pageColor = 4;
			public const int CirclePageIndicator_radius = 5;
			public const int CirclePageIndicator_snap = 6;
			public const int CirclePageIndicator_strokeColor = 7;
			public const int CirclePageIndicator_strokeWidth = 8;
			public static int[] JazzyViewPager = new int[] { global::insuremax.Resource.Attribute.outlineColor, global::insuremax.Resource.Attribute.outlineEnabled };
			public const int JazzyViewPager_outlineColor = 0;
			public const int JazzyViewPager_outlineEnabled = 1;
			public static int[] SignaturePadView = new int[] { global::insuremax.Resource.Attribute.captionText, global::insuremax.Resource.Attribute.captionTextColor, global::insuremax.Resource.Attribute.captionTextSize, global::insuremax.Resource.Attribute.clearLabelText, global::insuremax.Resource.Attribute.clearLabelTextColor, global::insuremax.Resource.Attribute.clearLabelTextSize, global::insuremax.Resource.Attribute.signatureLineColor, global::insuremax.Resource.Attribute.signatureLineSpacing, global::insuremax.Resource.Attribute.signatureLineWidth, global::insuremax.Resource.Attribute.signaturePromptText, global::insuremax.Resource.Attribute.signaturePromptTextColor, global::insuremax.Resource.Attribute.signaturePromptTextSize, global::insuremax.Resource.Attribute.strokeColor, global::insuremax.Resource.Attribute.strokeWidth };
			public const int SignaturePadView_captionText = 0;
			public const int SignaturePadView_captionTextColor = 1;
			public const int SignaturePadView_captionTextSize = 2;
			public const int SignaturePadView_clearLabelText = 3;
			public const int SignaturePadView_clearLabelTextColor = 4;
			public const int SignaturePadView_clearLabelTextSize = 5;
			public const int SignaturePadView_signatureLineColor = 6;
			public const int SignaturePadView_signatureLineSpacing = 7;
			public const int SignaturePadView_signatureLineWidth = 8;
			public const int SignaturePadView_signaturePromptText = 9;
			public const int SignaturePadView_signaturePromptTextColor = 10;
			public const int SignaturePadView_signaturePromptTextSize = 11;
			public const int SignaturePadView_strokeColor = 12;
			public const int SignaturePadView_strokeWidth = 13;
			public static int[] ViewPagerIndicator = new int[] { global::insuremax.Resource.Attribute.vpiCirclePageIndicatorStyle };
			public const int ViewPagerIndicator_vpiCirclePageIndicatorStyle = 0;
		}

		public partial class Style
		{
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Style() {}
		}
	}
}
#pragma warning restore 1591
