#pragma warning disable 1591

namespace insuremax
{
	/// <summary>
	/// Holds references to resources added into the app.
	/// </summary>
	public partial class Resource
	{
		public partial class Drawable
		{
			// aapt resource value: 0x7f080000
			public const int alert = 2131230720;
			// aapt resource value: 0x7f080001
			public const int cert1 = 2131230721;
			// aapt resource value: 0x7f080002
			public const int cert10 = 2131230722;
			// aapt resource value: 0x7f080003
			public const int cert2 = 2131230723;
			// aapt resource value: 0x7f080004
			public const int cert3 = 2131230724;
			// aapt resource value: 0x7f080005
			public const int cert4 = 2131230725;
			// aapt resource value: 0x7f080006
			public const int cert5 = 2131230726;
			// aapt resource value: 0x7f080007
			public const int cert6 = 2131230727;
			// aapt resource value: 0x7f080008
			public const int cert7 = 2131230728;
			// aapt resource value: 0x7f080009
			public const int cert8 = 2131230729;
			// aapt resource value: 0x7f08000a
			public const int cert9 = 2131230730;
			// aapt resource value: 0x7f08000b
			public const int default_header = 2131230731;
			// aapt resource value: 0x7f08000c
			public const int default_senderinfo = 2131230732;
			// aapt resource value: 0x7f08000d
			public const int favicon = 2131230733;
			// aapt resource value: 0x7f08000e
			public const int icon_new = 2131230734;
			// aapt resource value: 0x7f08000f
			public const int invitation1 = 2131230735;
			// aapt resource value: 0x7f080010
			public const int invitation10 = 2131230736;
			// aapt resource value: 0x7f080011
			public const int invitation2 = 2131230737;
			// aapt resource value: 0x7f080012
			public const int invitation3 = 2131230738;
			// aapt resource value: 0x7f080013
			public const int invitation4 = 2131230739;
			// aapt resource value: 0x7f080014
			public const int invitation5 = 2131230740;
			// aapt resource value: 0x7f080015
			public const int invitation6 = 2131230741;
			// aapt resource value: 0x7f080016
			public const int invitation7 = 2131230742;
			// aapt resource value: 0x7f080017
			public const int invitation8 = 2131230743;
			// aapt resource value: 0x7f080018
			public const int invitation9 = 2131230744;
			// aapt resource value: 0x7f080019
			public const int logo = 2131230745;
			// aapt resource value: 0x7f08001a
			public const int signature_pad_background = 2131230746;
			// aapt resource value: 0x7f08001b
			public const int video_placeholder = 2131230747;

			
			static Drawable()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Drawable()
			{
			}
		}
		
		public class Font
		{
			// aapt resource value: 0x7f090000
			public const int amaticsc_regular = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int arya_bold = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int bobotomedium = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int eczarbold = 2131296259;
			
			// aapt resource value: 0x7f090005
			public const int helveticabold = 2131296261;
			
			// aapt resource value: 0x7f090004
			public const int helvetica_regular = 2131296260;
			
			// aapt resource value: 0x7f090006
			public const int kalambold = 2131296262;
			
			// aapt resource value: 0x7f090007
			public const int notosans_bold = 2131296263;
			
			// aapt resource value: 0x7f090008
			public const int number_regular = 2131296264;
			
			// aapt resource value: 0x7f090009
			public const int poppinsextrabold = 2131296265;
			
			// aapt resource value: 0x7f09000a
			public const int rozhaone_regular = 2131296266;
			
			// aapt resource value: 0x7f09000b
			public const int tekobold = 2131296267;
			
			// aapt resource value: 0x7f09000c
			public const int yatraoneregular = 2131296268;
			
			static Font()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Font()
			{
			}
		}
		
		public class Id
		{
			// aapt resource value: 0x7f0a029d
			public const int btnBDM = 2131362461;
			// aapt resource value: 0x7f0a029e
			public const int btnBranchLocator = 2131362462;
			// aapt resource value: 0x7f0a029f
			public const int btnCommission = 2131362463;
			// aapt resource value: 0x7f0a02a0
			public const int btnDoctorLocator = 2131362464;
			// aapt resource value: 0x7f0a02a1
			public const int btnLeads = 2131362465;
			// aapt resource value: 0x7f0a02a2
			public const int btnLicense = 2131362466;
			// aapt resource value: 0x7f0a02a3
			public const int btnVideoAds = 2131362467;

			// aapt resource value: 0x7f0a029b
			public const int imgBackground = 2131362459;
			// aapt resource value: 0x7f0a029c
			public const int txtCount = 2131362460;

			// aapt resource value: 0x7f0a0281
			public const int ImageID = 2131362433;
			// aapt resource value: 0x7f0a0282
			public const int action_refresh = 2131362434;
			// aapt resource value: 0x7f0a0283
			public const int action_update = 2131362435;
			// aapt resource value: 0x7f0a0284
			public const int btnBottom = 2131362436;
			// aapt resource value: 0x7f0a0285
			public const int btnConvert = 2131362437;
			// aapt resource value: 0x7f0a0286
			public const int btnMy = 2131362438;
			// aapt resource value: 0x7f0a0287
			public const int btnTop = 2131362439;
			// aapt resource value: 0x7f0a0288
			public const int btnsize = 2131362440;
			// aapt resource value: 0x7f0a0289
			public const int cb_alias = 2131362441;
			// aapt resource value: 0x7f0a028a
			public const int cb_viewid = 2131362442;
			// aapt resource value: 0x7f0a028b
			public const int imageDigiLogo = 2131362443;
			// aapt resource value: 0x7f0a028c
			public const int imgLogoHeader = 2131362444;
			// aapt resource value: 0x7f0a028d
			public const int lineLic = 2131362445;
			// aapt resource value: 0x7f0a028e
			public const int lvObject = 2131362446;
			// aapt resource value: 0x7f0a028f
			public const int mo_email = 2131362447;
			// aapt resource value: 0x7f0a0290
			public const int mo_help = 2131362448;
			// aapt resource value: 0x7f0a0291
			public const int mo_new = 2131362449;
			// aapt resource value: 0x7f0a0292
			public const int pbar = 2131362450;
			// aapt resource value: 0x7f0a0293
			public const int spinnerBGImages = 2131362451;
			// aapt resource value: 0x7f0a0294
			public const int toolbar_formbrowser = 2131362452;
			// aapt resource value: 0x7f0a0295
			public const int txt_price = 2131362453;
			// aapt resource value: 0x7f0a0296
			public const int txt_price_old = 2131362454;
			// aapt resource value: 0x7f0a0297
			public const int txt_text = 2131362455;
			// aapt resource value: 0x7f0a0298
			public const int web = 2131362456;
			// aapt resource value: 0x7f0a0299
			public const int webBrowser_docBranch = 2131362457;
			// aapt resource value: 0x7f0a029a
			public const int webshare_browser = 2131362458;

			
			// aapt resource value: 0x7f0a000c
			public const int action0 = 2131361804;
			
			// aapt resource value: 0x7f0a001e
			public const int actions = 2131361822;
			
			// aapt resource value: 0x7f0a000d
			public const int action_bar = 2131361805;
			
			// aapt resource value: 0x7f0a000e
			public const int action_bar_activity_content = 2131361806;
			
			// aapt resource value: 0x7f0a000f
			public const int action_bar_container = 2131361807;
			
			// aapt resource value: 0x7f0a0010
			public const int action_bar_root = 2131361808;
			
			// aapt resource value: 0x7f0a0011
			public const int action_bar_spinner = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public const int action_bar_subtitle = 2131361810;
			
			// aapt resource value: 0x7f0a0013
			public const int action_bar_title = 2131361811;
			
			// aapt resource value: 0x7f0a0014
			public const int action_container = 2131361812;
			
			// aapt resource value: 0x7f0a0015
			public const int action_context_bar = 2131361813;
			
			// aapt resource value: 0x7f0a0016
			public const int action_divider = 2131361814;
			
			// aapt resource value: 0x7f0a0017
			public const int action_image = 2131361815;
			
			// aapt resource value: 0x7f0a0018
			public const int action_menu_divider = 2131361816;
			
			// aapt resource value: 0x7f0a0019
			public const int action_menu_presenter = 2131361817;
			
			// aapt resource value: 0x7f0a001a
			public const int action_mode_bar = 2131361818;
			
			// aapt resource value: 0x7f0a001b
			public const int action_mode_bar_stub = 2131361819;
			
			// aapt resource value: 0x7f0a001c
			public const int action_mode_close_button = 2131361820;
			
			// aapt resource value: 0x7f0a001d
			public const int action_text = 2131361821;
			
			// aapt resource value: 0x7f0a001f
			public const int activity_chooser_view_content = 2131361823;
			
			// aapt resource value: 0x7f0a0020
			public const int @add = 2131361824;
			
			// aapt resource value: 0x7f0a0021
			public const int adjust_height = 2131361825;
			
			// aapt resource value: 0x7f0a0022
			public const int adjust_width = 2131361826;
			
			// aapt resource value: 0x7f0a0023
			public const int alertTitle = 2131361827;
			
			// aapt resource value: 0x7f0a0024
			public const int all = 2131361828;
			
			// aapt resource value: 0x7f0a0000
			public const int ALT = 2131361792;
			
			// aapt resource value: 0x7f0a0025
			public const int always = 2131361829;
			
			// aapt resource value: 0x7f0a0026
			public const int appbar = 2131361830;
			
			// aapt resource value: 0x7f0a0027
			public const int @async = 2131361831;
			
			// aapt resource value: 0x7f0a0028
			public const int auto = 2131361832;
			
			// aapt resource value: 0x7f0a0029
			public const int background_image = 2131361833;
			
			// aapt resource value: 0x7f0a002a
			public const int badge_icon_button = 2131361834;
			
			// aapt resource value: 0x7f0a002b
			public const int bannerImageLayout = 2131361835;
			
			// aapt resource value: 0x7f0a002c
			public const int barrier = 2131361836;
			
			// aapt resource value: 0x7f0a002d
			public const int beginning = 2131361837;
			
			// aapt resource value: 0x7f0a002e
			public const int blocking = 2131361838;
			
			// aapt resource value: 0x7f0a002f
			public const int bottom = 2131361839;
			
			// aapt resource value: 0x7f0a0030
			public const int browserCommon = 2131361840;
			
			// aapt resource value: 0x7f0a0031
			public const int btnAdd = 2131361841;
			
			// aapt resource value: 0x7f0a0032
			public const int btnBorder = 2131361842;
			
			// aapt resource value: 0x7f0a0033
			public const int btnBuy = 2131361843;
			
			// aapt resource value: 0x7f0a0034
			public const int btnBuyNow = 2131361844;
			
			// aapt resource value: 0x7f0a0035
			public const int btnCall = 2131361845;
			
			// aapt resource value: 0x7f0a0036
			public const int btnClose = 2131361846;
			
			// aapt resource value: 0x7f0a0037
			public const int btnColor = 2131361847;
			
			// aapt resource value: 0x7f0a0038
			public const int btnCreate = 2131361848;
			
			// aapt resource value: 0x7f0a0039
			public const int btnDelete = 2131361849;
			
			// aapt resource value: 0x7f0a003a
			public const int btnDown = 2131361850;
			
			// aapt resource value: 0x7f0a003b
			public const int btnDownload = 2131361851;
			
			// aapt resource value: 0x7f0a003c
			public const int btnEdit = 2131361852;
			
			// aapt resource value: 0x7f0a003d
			public const int btnFacebook = 2131361853;
			
			// aapt resource value: 0x7f0a003e
			public const int btnGoBack = 2131361854;
			
			// aapt resource value: 0x7f0a003f
			public const int btnHelp = 2131361855;
			
			// aapt resource value: 0x7f0a0040
			public const int btnHowToRegister = 2131361856;
			
			// aapt resource value: 0x7f0a0041
			public const int btnInstagram = 2131361857;
			
			// aapt resource value: 0x7f0a0042
			public const int btnLeft = 2131361858;
			
			// aapt resource value: 0x7f0a0043
			public const int btnMail = 2131361859;
			
			// aapt resource value: 0x7f0a0044
			public const int btnMyVideos = 2131361860;
			
			// aapt resource value: 0x7f0a0045
			public const int btnOpen = 2131361861;
			
			// aapt resource value: 0x7f0a0046
			public const int btnProfile = 2131361862;
			
			// aapt resource value: 0x7f0a0049
			public const int btnRecover = 2131361865;
			
			// aapt resource value: 0x7f0a004a
			public const int btnRefresh = 2131361866;
			
			// aapt resource value: 0x7f0a004b
			public const int btnRegister = 2131361867;
			
			// aapt resource value: 0x7f0a004d
			public const int btnRegisterOnline = 2131361869;
			
			// aapt resource value: 0x7f0a004c
			public const int btnRegisterOTP = 2131361868;
			
			// aapt resource value: 0x7f0a004e
			public const int btnRegisterSMS = 2131361870;
			
			// aapt resource value: 0x7f0a004f
			public const int btnRenew = 2131361871;
			
			// aapt resource value: 0x7f0a0050
			public const int btnRequestOTP = 2131361872;
			
			// aapt resource value: 0x7f0a0051
			public const int btnRequestPin = 2131361873;
			
			// aapt resource value: 0x7f0a0047
			public const int btnReRegister = 2131361863;
			
			// aapt resource value: 0x7f0a0048
			public const int btnReRegisterPin = 2131361864;
			
			// aapt resource value: 0x7f0a0052
			public const int btnRight = 2131361874;
			
			// aapt resource value: 0x7f0a0054
			public const int btnSave = 2131361876;
			
			// aapt resource value: 0x7f0a0055
			public const int btnSend = 2131361877;
			
			// aapt resource value: 0x7f0a0056
			public const int btnShare = 2131361878;
			
			// aapt resource value: 0x7f0a0057
			public const int btnSize = 2131361879;
			
			// aapt resource value: 0x7f0a0058
			public const int btnSms = 2131361880;
			
			// aapt resource value: 0x7f0a0053
			public const int btnSMS = 2131361875;
			
			// aapt resource value: 0x7f0a0059
			public const int btnStart = 2131361881;
			
			// aapt resource value: 0x7f0a005a
			public const int btnStarte = 2131361882;
			
			// aapt resource value: 0x7f0a005b
			public const int btnSubmit = 2131361883;
			
			// aapt resource value: 0x7f0a005c
			public const int btnSync = 2131361884;
			
			// aapt resource value: 0x7f0a005d
			public const int btnText = 2131361885;
			
			// aapt resource value: 0x7f0a005e
			public const int btnTwitter = 2131361886;
			
			// aapt resource value: 0x7f0a005f
			public const int btnUp = 2131361887;
			
			// aapt resource value: 0x7f0a0060
			public const int btnUpdate = 2131361888;
			
			// aapt resource value: 0x7f0a0061
			public const int btnUpgrade = 2131361889;
			
			// aapt resource value: 0x7f0a0062
			public const int btnView = 2131361890;
			
			// aapt resource value: 0x7f0a0063
			public const int btnViewe = 2131361891;
			
			// aapt resource value: 0x7f0a0064
			public const int btnWebsite = 2131361892;
			
			// aapt resource value: 0x7f0a0065
			public const int btnWhatsapp = 2131361893;
			
			// aapt resource value: 0x7f0a0066
			public const int btnWhatsappb = 2131361894;
			
			// aapt resource value: 0x7f0a0067
			public const int btnYoutube = 2131361895;
			
			// aapt resource value: 0x7f0a0068
			public const int buttonPanel = 2131361896;
			
			// aapt resource value: 0x7f0a0069
			public const int cancel_action = 2131361897;
			
			// aapt resource value: 0x7f0a006a
			public const int caption = 2131361898;
			
			// aapt resource value: 0x7f0a006b
			public const int cardShareBtn = 2131361899;
			
			// aapt resource value: 0x7f0a006c
			public const int cardShareDownloadHolder = 2131361900;
			
			// aapt resource value: 0x7f0a006d
			public const int cardView = 2131361901;
			
			// aapt resource value: 0x7f0a006e
			public const int cardWhatsAppShareBtn = 2131361902;
			
			// aapt resource value: 0x7f0a006f
			public const int cardWhatsAppShareLayout = 2131361903;
			
			// aapt resource value: 0x7f0a0070
			public const int carouselView = 2131361904;
			
			// aapt resource value: 0x7f0a0071
			public const int center = 2131361905;
			
			// aapt resource value: 0x7f0a0072
			public const int center_horizontal = 2131361906;
			
			// aapt resource value: 0x7f0a0073
			public const int center_vertical = 2131361907;
			
			// aapt resource value: 0x7f0a0074
			public const int certMode = 2131361908;
			
			// aapt resource value: 0x7f0a0075
			public const int certType = 2131361909;
			
			// aapt resource value: 0x7f0a0076
			public const int chains = 2131361910;
			
			// aapt resource value: 0x7f0a0077
			public const int checkbox = 2131361911;
			
			// aapt resource value: 0x7f0a0078
			public const int chronometer = 2131361912;
			
			// aapt resource value: 0x7f0a0079
			public const int ckbClient = 2131361913;
			
			// aapt resource value: 0x7f0a007a
			public const int ckbHeader = 2131361914;
			
			// aapt resource value: 0x7f0a007b
			public const int ckbSelect = 2131361915;
			
			// aapt resource value: 0x7f0a007c
			public const int ckbWatermark = 2131361916;
			
			// aapt resource value: 0x7f0a007d
			public const int clamp = 2131361917;
			
			// aapt resource value: 0x7f0a007e
			public const int clear_label = 2131361918;
			
			// aapt resource value: 0x7f0a0080
			public const int clientid = 2131361920;
			
			// aapt resource value: 0x7f0a007f
			public const int clientImage = 2131361919;
			
			// aapt resource value: 0x7f0a0081
			public const int clip_horizontal = 2131361921;
			
			// aapt resource value: 0x7f0a0082
			public const int clip_vertical = 2131361922;
			
			// aapt resource value: 0x7f0a0083
			public const int collapseActionView = 2131361923;
			
			// aapt resource value: 0x7f0a0084
			public const int color_picker_view = 2131361924;
			
			// aapt resource value: 0x7f0a0085
			public const int container = 2131361925;
			
			// aapt resource value: 0x7f0a0086
			public const int containerViewPager = 2131361926;
			
			// aapt resource value: 0x7f0a0087
			public const int content = 2131361927;
			
			// aapt resource value: 0x7f0a0088
			public const int contentPanel = 2131361928;
			
			// aapt resource value: 0x7f0a0089
			public const int coordinator = 2131361929;
			
			// aapt resource value: 0x7f0a0001
			public const int CTRL = 2131361793;
			
			// aapt resource value: 0x7f0a008a
			public const int custom = 2131361930;
			
			// aapt resource value: 0x7f0a008b
			public const int customPanel = 2131361931;
			
			// aapt resource value: 0x7f0a008c
			public const int dark = 2131361932;
			
			// aapt resource value: 0x7f0a008d
			public const int decor_content_parent = 2131361933;
			
			// aapt resource value: 0x7f0a008e
			public const int default_activity_button = 2131361934;
			
			// aapt resource value: 0x7f0a008f
			public const int depth = 2131361935;
			
			// aapt resource value: 0x7f0a0090
			public const int descriptionContainer = 2131361936;
			
			// aapt resource value: 0x7f0a0091
			public const int design_bottom_sheet = 2131361937;
			
			// aapt resource value: 0x7f0a0092
			public const int design_menu_item_action_area = 2131361938;
			
			// aapt resource value: 0x7f0a0093
			public const int design_menu_item_action_area_stub = 2131361939;
			
			// aapt resource value: 0x7f0a0094
			public const int design_menu_item_text = 2131361940;
			
			// aapt resource value: 0x7f0a0095
			public const int design_navigation_view = 2131361941;
			
			// aapt resource value: 0x7f0a0096
			public const int dialogHeading = 2131361942;
			
			// aapt resource value: 0x7f0a0097
			public const int dialogHeadingLayout = 2131361943;
			
			// aapt resource value: 0x7f0a0098
			public const int dialogSubHeading = 2131361944;
			
			// aapt resource value: 0x7f0a0099
			public const int dimensions = 2131361945;
			
			// aapt resource value: 0x7f0a009a
			public const int direct = 2131361946;
			
			// aapt resource value: 0x7f0a009b
			public const int disableHome = 2131361947;
			
			// aapt resource value: 0x7f0a009c
			public const int discard = 2131361948;
			
			// aapt resource value: 0x7f0a009d
			public const int down = 2131361949;
			
			// aapt resource value: 0x7f0a009e
			public const int downloadBtn = 2131361950;
			
			// aapt resource value: 0x7f0a009f
			public const int drawer_layout = 2131361951;
			
			// aapt resource value: 0x7f0a00a0
			public const int editBtn = 2131361952;
			
			// aapt resource value: 0x7f0a00a1
			public const int editMobile = 2131361953;
			
			// aapt resource value: 0x7f0a00a2
			public const int editText = 2131361954;
			
			// aapt resource value: 0x7f0a00a3
			public const int editText1 = 2131361955;
			
			// aapt resource value: 0x7f0a00a4
			public const int edit_query = 2131361956;
			
			// aapt resource value: 0x7f0a00a5
			public const int end = 2131361957;
			
			// aapt resource value: 0x7f0a00a6
			public const int end_padder = 2131361958;
			
			// aapt resource value: 0x7f0a00a7
			public const int enterAlways = 2131361959;
			
			// aapt resource value: 0x7f0a00a8
			public const int enterAlwaysCollapsed = 2131361960;
			
			// aapt resource value: 0x7f0a00a9
			public const int exitUntilCollapsed = 2131361961;
			
			// aapt resource value: 0x7f0a00ab
			public const int expanded_menu = 2131361963;
			
			// aapt resource value: 0x7f0a00aa
			public const int expand_activities_button = 2131361962;
			
			// aapt resource value: 0x7f0a00ac
			public const int fab_label = 2131361964;
			
			// aapt resource value: 0x7f0a00ad
			public const int fframeImage = 2131361965;
			
			// aapt resource value: 0x7f0a00ae
			public const int fill = 2131361966;
			
			// aapt resource value: 0x7f0a00b1
			public const int filled = 2131361969;
			
			// aapt resource value: 0x7f0a00af
			public const int fill_horizontal = 2131361967;
			
			// aapt resource value: 0x7f0a00b0
			public const int fill_vertical = 2131361968;
			
			// aapt resource value: 0x7f0a00b2
			public const int @fixed = 2131361970;
			
			// aapt resource value: 0x7f0a00b3
			public const int flow = 2131361971;
			
			// aapt resource value: 0x7f0a00b4
			public const int footerLayout = 2131361972;
			
			// aapt resource value: 0x7f0a00b5
			public const int forever = 2131361973;
			
			// aapt resource value: 0x7f0a00b6
			public const int frameContainer = 2131361974;
			
			// aapt resource value: 0x7f0a00b7
			public const int frameImage = 2131361975;
			
			// aapt resource value: 0x7f0a00b8
			public const int frameLayout1 = 2131361976;
			
			// aapt resource value: 0x7f0a00b9
			public const int frameLayout1a = 2131361977;
			
			// aapt resource value: 0x7f0a00ba
			public const int frmBrowser = 2131361978;
			
			// aapt resource value: 0x7f0a0002
			public const int FUNCTION = 2131361794;
			
			// aapt resource value: 0x7f0a00bb
			public const int ghost_view = 2131361979;
			
			// aapt resource value: 0x7f0a00bc
			public const int gone = 2131361980;
			
			// aapt resource value: 0x7f0a0003
			public const int GreetingFrame = 2131361795;
			
			// aapt resource value: 0x7f0a00bd
			public const int group_divider = 2131361981;
			
			// aapt resource value: 0x7f0a00be
			public const int gvCtrl = 2131361982;
			
			// aapt resource value: 0x7f0a00bf
			public const int home = 2131361983;
			
			// aapt resource value: 0x7f0a00c0
			public const int homeAsUp = 2131361984;
			
			// aapt resource value: 0x7f0a00c1
			public const int horizontal = 2131361985;
			
			// aapt resource value: 0x7f0a00c3
			public const int icon = 2131361987;
			
			// aapt resource value: 0x7f0a00c4
			public const int icon_group = 2131361988;
			
			// aapt resource value: 0x7f0a00c5
			public const int icon_only = 2131361989;
			
			// aapt resource value: 0x7f0a00c2
			public const int ic_action_shareb = 2131361986;
			
			// aapt resource value: 0x7f0a00c6
			public const int ifRoom = 2131361990;
			
			// aapt resource value: 0x7f0a00c7
			public const int image = 2131361991;
			
			// aapt resource value: 0x7f0a00c8
			public const int imageDigi = 2131361992;
			
			// aapt resource value: 0x7f0a00c9
			public const int imageFrame = 2131361993;
			
			// aapt resource value: 0x7f0a00ca
			public const int imageHeader = 2131361994;
			
			// aapt resource value: 0x7f0a00cb
			public const int imageInfo = 2131361995;
			
			// aapt resource value: 0x7f0a00cc
			public const int imageLogo = 2131361996;
			
			// aapt resource value: 0x7f0a00cd
			public const int imageShare = 2131361997;
			
			// aapt resource value: 0x7f0a00ce
			public const int imageView1 = 2131361998;
			
			// aapt resource value: 0x7f0a00cf
			public const int imageView2 = 2131361999;
			
			// aapt resource value: 0x7f0a00d0
			public const int imageView3 = 2131362000;
			
			// aapt resource value: 0x7f0a00d1
			public const int imageView6 = 2131362001;
			
			// aapt resource value: 0x7f0a00d2
			public const int imageView7 = 2131362002;
			
			// aapt resource value: 0x7f0a00d3
			public const int imgAnn = 2131362003;
			
			// aapt resource value: 0x7f0a00d4
			public const int imgBD = 2131362004;
			
			// aapt resource value: 0x7f0a00d5
			public const int imgBanner = 2131362005;
			
			// aapt resource value: 0x7f0a00d6
			public const int imgDelete = 2131362006;
			
			// aapt resource value: 0x7f0a00d7
			public const int imgDeleteDigi = 2131362007;
			
			// aapt resource value: 0x7f0a00d8
			public const int imgDeleteHeader = 2131362008;
			
			// aapt resource value: 0x7f0a00d9
			public const int imgHeaderPhoto = 2131362009;
			
			// aapt resource value: 0x7f0a00da
			public const int imgImages = 2131362010;
			
			// aapt resource value: 0x7f0a00db
			public const int imgList = 2131362011;
			
			// aapt resource value: 0x7f0a00dc
			public const int imgNew = 2131362012;
			
			// aapt resource value: 0x7f0a00dd
			public const int imgPers = 2131362013;
			
			// aapt resource value: 0x7f0a00de
			public const int imgPhoto = 2131362014;
			
			// aapt resource value: 0x7f0a00df
			public const int imgPhoto1 = 2131362015;
			
			// aapt resource value: 0x7f0a00e0
			public const int imgSignature = 2131362016;
			
			// aapt resource value: 0x7f0a00e1
			public const int imgV1 = 2131362017;
			
			// aapt resource value: 0x7f0a00e2
			public const int imgV2 = 2131362018;
			
			// aapt resource value: 0x7f0a00e3
			public const int imgVideo = 2131362019;
			
			// aapt resource value: 0x7f0a00e4
			public const int indicator = 2131362020;
			
			// aapt resource value: 0x7f0a00e5
			public const int info = 2131362021;
			
			// aapt resource value: 0x7f0a00e6
			public const int infoServices = 2131362022;
			
			// aapt resource value: 0x7f0a00e7
			public const int invisible = 2131362023;
			
			// aapt resource value: 0x7f0a00e8
			public const int italic = 2131362024;
			
			// aapt resource value: 0x7f0a00e9
			public const int item_anniv = 2131362025;
			
			// aapt resource value: 0x7f0a00ea
			public const int item_bal = 2131362026;
			
			// aapt resource value: 0x7f0a00eb
			public const int item_bd = 2131362027;
			
			// aapt resource value: 0x7f0a00ec
			public const int item_bma_ann = 2131362028;
			
			// aapt resource value: 0x7f0a00ed
			public const int item_bma_bd = 2131362029;
			
			// aapt resource value: 0x7f0a00ee
			public const int item_bma_client = 2131362030;
			
			// aapt resource value: 0x7f0a00ef
			public const int item_excel = 2131362031;
			
			// aapt resource value: 0x7f0a00f0
			public const int item_fup = 2131362032;
			
			// aapt resource value: 0x7f0a00f1
			public const int item_gallery = 2131362033;
			
			// aapt resource value: 0x7f0a00f2
			public const int item_info = 2131362034;
			
			// aapt resource value: 0x7f0a00f3
			public const int item_pdf = 2131362035;
			
			// aapt resource value: 0x7f0a00f4
			public const int item_poster = 2131362036;
			
			// aapt resource value: 0x7f0a00f5
			public const int item_save = 2131362037;
			
			// aapt resource value: 0x7f0a00f6
			public const int item_search = 2131362038;
			
			// aapt resource value: 0x7f0a00f7
			public const int item_setting = 2131362039;
			
			// aapt resource value: 0x7f0a00f8
			public const int item_share = 2131362040;
			
			// aapt resource value: 0x7f0a00f9
			public const int item_sms = 2131362041;
			
			// aapt resource value: 0x7f0a00fa
			public const int item_touch_helper_previous_elevation = 2131362042;
			
			// aapt resource value: 0x7f0a00fb
			public const int item_whatsapp = 2131362043;
			
			// aapt resource value: 0x7f0a0101
			public const int labeled = 2131362049;
			
			// aapt resource value: 0x7f0a0102
			public const int largeLabel = 2131362050;
			
			// aapt resource value: 0x7f0a0103
			public const int layout = 2131362051;
			
			// aapt resource value: 0x7f0a0104
			public const int layout1 = 2131362052;
			
			// aapt resource value: 0x7f0a0105
			public const int layout2 = 2131362053;
			
			// aapt resource value: 0x7f0a0118
			public const int layouta1 = 2131362072;
			
			// aapt resource value: 0x7f0a0106
			public const int layoutButton = 2131362054;
			
			// aapt resource value: 0x7f0a0107
			public const int layoutBuy = 2131362055;
			
			// aapt resource value: 0x7f0a0108
			public const int layoutContent = 2131362056;
			
			// aapt resource value: 0x7f0a0109
			public const int layoutControl = 2131362057;
			
			// aapt resource value: 0x7f0a010a
			public const int layoutDownload = 2131362058;
			
			// aapt resource value: 0x7f0a010b
			public const int layoutEdit = 2131362059;
			
			// aapt resource value: 0x7f0a010c
			public const int layoutFrame = 2131362060;
			
			// aapt resource value: 0x7f0a010d
			public const int layoutHeaderPhoto = 2131362061;
			
			// aapt resource value: 0x7f0a010e
			public const int layoutHeading = 2131362062;
			
			// aapt resource value: 0x7f0a010f
			public const int layoutIcons = 2131362063;
			
			// aapt resource value: 0x7f0a0110
			public const int layoutName = 2131362064;
			
			// aapt resource value: 0x7f0a0111
			public const int layoutPhoto = 2131362065;
			
			// aapt resource value: 0x7f0a0112
			public const int layoutSearch = 2131362066;
			
			// aapt resource value: 0x7f0a0113
			public const int layoutSelect = 2131362067;
			
			// aapt resource value: 0x7f0a0114
			public const int layoutShare = 2131362068;
			
			// aapt resource value: 0x7f0a0115
			public const int layoutSignature = 2131362069;
			
			// aapt resource value: 0x7f0a0116
			public const int layoutText = 2131362070;
			
			// aapt resource value: 0x7f0a0117
			public const int layoutWeb = 2131362071;
			
			// aapt resource value: 0x7f0a00fc
			public const int lDesig = 2131362044;
			
			// aapt resource value: 0x7f0a0119
			public const int left = 2131362073;
			
			// aapt resource value: 0x7f0a00fd
			public const int lEmail = 2131362045;
			
			// aapt resource value: 0x7f0a011a
			public const int light = 2131362074;
			
			// aapt resource value: 0x7f0a011b
			public const int line1 = 2131362075;
			
			// aapt resource value: 0x7f0a011c
			public const int line3 = 2131362076;
			
			// aapt resource value: 0x7f0a011d
			public const int linearLayout1 = 2131362077;
			
			// aapt resource value: 0x7f0a011e
			public const int linearLayout2 = 2131362078;
			
			// aapt resource value: 0x7f0a011f
			public const int linearLayoutHorizontal = 2131362079;
			
			// aapt resource value: 0x7f0a0120
			public const int linearLayoutHorizontalPlan = 2131362080;
			
			// aapt resource value: 0x7f0a0121
			public const int linearLayoutPlan = 2131362081;
			
			// aapt resource value: 0x7f0a0122
			public const int linearView = 2131362082;
			
			// aapt resource value: 0x7f0a0123
			public const int listCommon = 2131362083;
			
			// aapt resource value: 0x7f0a0124
			public const int listLeads = 2131362084;
			
			// aapt resource value: 0x7f0a0125
			public const int listMode = 2131362085;
			
			// aapt resource value: 0x7f0a0126
			public const int listPlans = 2131362086;
			
			// aapt resource value: 0x7f0a0127
			public const int listShare = 2131362087;
			
			// aapt resource value: 0x7f0a0128
			public const int listSync = 2131362088;
			
			// aapt resource value: 0x7f0a0129
			public const int listVideo = 2131362089;
			
			// aapt resource value: 0x7f0a012a
			public const int list_item = 2131362090;
			
			// aapt resource value: 0x7f0a00fe
			public const int lLocation = 2131362046;
			
			// aapt resource value: 0x7f0a00ff
			public const int lMobile = 2131362047;
			
			// aapt resource value: 0x7f0a0100
			public const int lName = 2131362048;
			
			// aapt resource value: 0x7f0a012b
			public const int lstSync = 2131362091;
			
			// aapt resource value: 0x7f0a012c
			public const int main_content = 2131362092;
			
			// aapt resource value: 0x7f0a012d
			public const int marquee = 2131362093;
			
			// aapt resource value: 0x7f0a012e
			public const int masked = 2131362094;
			
			// aapt resource value: 0x7f0a012f
			public const int media_actions = 2131362095;
			
			// aapt resource value: 0x7f0a0130
			public const int menuAbout = 2131362096;
			
			// aapt resource value: 0x7f0a0131
			public const int menuAboutLayout = 2131362097;
			
			// aapt resource value: 0x7f0a0005
			public const int MenuButton = 2131361797;
			
			// aapt resource value: 0x7f0a0132
			public const int menuExit = 2131362098;
			
			// aapt resource value: 0x7f0a0133
			public const int menuExitLayout = 2131362099;
			
			// aapt resource value: 0x7f0a0134
			public const int menuLicense = 2131362100;
			
			// aapt resource value: 0x7f0a0135
			public const int menuLicenseLayout = 2131362101;
			
			// aapt resource value: 0x7f0a0136
			public const int menuSig = 2131362102;
			
			// aapt resource value: 0x7f0a0137
			public const int menuSigLayout = 2131362103;
			
			// aapt resource value: 0x7f0a0138
			public const int menuSync = 2131362104;
			
			// aapt resource value: 0x7f0a0139
			public const int menuUpdate = 2131362105;
			
			// aapt resource value: 0x7f0a013a
			public const int menuUpdateLayout = 2131362106;
			
			// aapt resource value: 0x7f0a013b
			public const int menuUserInfo = 2131362107;
			
			// aapt resource value: 0x7f0a013c
			public const int menuUserInfoLayout = 2131362108;
			
			// aapt resource value: 0x7f0a013d
			public const int menu_all_posters = 2131362109;
			
			// aapt resource value: 0x7f0a013e
			public const int menu_bengali = 2131362110;
			
			// aapt resource value: 0x7f0a013f
			public const int menu_edit = 2131362111;
			
			// aapt resource value: 0x7f0a0140
			public const int menu_english = 2131362112;
			
			// aapt resource value: 0x7f0a0141
			public const int menu_hindi = 2131362113;
			
			// aapt resource value: 0x7f0a0142
			public const int menu_kannada = 2131362114;
			
			// aapt resource value: 0x7f0a0143
			public const int menu_marathi = 2131362115;
			
			// aapt resource value: 0x7f0a0144
			public const int menu_notification = 2131362116;
			
			// aapt resource value: 0x7f0a0145
			public const int menu_old = 2131362117;
			
			// aapt resource value: 0x7f0a0146
			public const int menu_punjabi = 2131362118;
			
			// aapt resource value: 0x7f0a0147
			public const int menu_refresh = 2131362119;
			
			// aapt resource value: 0x7f0a0148
			public const int menu_settings = 2131362120;
			
			// aapt resource value: 0x7f0a0149
			public const int menu_share = 2131362121;
			
			// aapt resource value: 0x7f0a014a
			public const int menu_tamil = 2131362122;
			
			// aapt resource value: 0x7f0a014b
			public const int menu_telugu = 2131362123;
			
			// aapt resource value: 0x7f0a014c
			public const int mergeLayout = 2131362124;
			
			// aapt resource value: 0x7f0a014d
			public const int message = 2131362125;
			
			// aapt resource value: 0x7f0a0004
			public const int META = 2131361796;
			
			// aapt resource value: 0x7f0a014e
			public const int middle = 2131362126;
			
			// aapt resource value: 0x7f0a014f
			public const int mini = 2131362127;
			
			// aapt resource value: 0x7f0a0150
			public const int mirror = 2131362128;
			
			// aapt resource value: 0x7f0a0151
			public const int mobileNo = 2131362129;
			
			// aapt resource value: 0x7f0a0152
			public const int mr_art = 2131362130;
			
			// aapt resource value: 0x7f0a0153
			public const int mr_cast_checkbox = 2131362131;
			
			// aapt resource value: 0x7f0a0154
			public const int mr_cast_close_button = 2131362132;
			
			// aapt resource value: 0x7f0a0155
			public const int mr_cast_group_icon = 2131362133;
			
			// aapt resource value: 0x7f0a0156
			public const int mr_cast_group_name = 2131362134;
			
			// aapt resource value: 0x7f0a0157
			public const int mr_cast_list = 2131362135;
			
			// aapt resource value: 0x7f0a0158
			public const int mr_cast_meta = 2131362136;
			
			// aapt resource value: 0x7f0a0159
			public const int mr_cast_meta_art = 2131362137;
			
			// aapt resource value: 0x7f0a015a
			public const int mr_cast_meta_subtitle = 2131362138;
			
			// aapt resource value: 0x7f0a015b
			public const int mr_cast_meta_title = 2131362139;
			
			// aapt resource value: 0x7f0a015c
			public const int mr_cast_route_icon = 2131362140;
			
			// aapt resource value: 0x7f0a015d
			public const int mr_cast_route_name = 2131362141;
			
			// aapt resource value: 0x7f0a015e
			public const int mr_cast_stop_button = 2131362142;
			
			// aapt resource value: 0x7f0a015f
			public const int mr_cast_volume_layout = 2131362143;
			
			// aapt resource value: 0x7f0a0160
			public const int mr_cast_volume_slider = 2131362144;
			
			// aapt resource value: 0x7f0a0161
			public const int mr_chooser_list = 2131362145;
			
			// aapt resource value: 0x7f0a0162
			public const int mr_chooser_route_desc = 2131362146;
			
			// aapt resource value: 0x7f0a0163
			public const int mr_chooser_route_icon = 2131362147;
			
			// aapt resource value: 0x7f0a0164
			public const int mr_chooser_route_name = 2131362148;
			
			// aapt resource value: 0x7f0a0165
			public const int mr_chooser_title = 2131362149;
			
			// aapt resource value: 0x7f0a0166
			public const int mr_close = 2131362150;
			
			// aapt resource value: 0x7f0a0167
			public const int mr_control_divider = 2131362151;
			
			// aapt resource value: 0x7f0a0168
			public const int mr_control_playback_ctrl = 2131362152;
			
			// aapt resource value: 0x7f0a0169
			public const int mr_control_subtitle = 2131362153;
			
			// aapt resource value: 0x7f0a016a
			public const int mr_control_title = 2131362154;
			
			// aapt resource value: 0x7f0a016b
			public const int mr_control_title_container = 2131362155;
			
			// aapt resource value: 0x7f0a016c
			public const int mr_custom_control = 2131362156;
			
			// aapt resource value: 0x7f0a016d
			public const int mr_default_control = 2131362157;
			
			// aapt resource value: 0x7f0a016e
			public const int mr_dialog_area = 2131362158;
			
			// aapt resource value: 0x7f0a016f
			public const int mr_dialog_header_name = 2131362159;
			
			// aapt resource value: 0x7f0a0170
			public const int mr_expandable_area = 2131362160;
			
			// aapt resource value: 0x7f0a0171
			public const int mr_group_expand_collapse = 2131362161;
			
			// aapt resource value: 0x7f0a0172
			public const int mr_group_volume_route_name = 2131362162;
			
			// aapt resource value: 0x7f0a0173
			public const int mr_group_volume_slider = 2131362163;
			
			// aapt resource value: 0x7f0a0174
			public const int mr_media_main_control = 2131362164;
			
			// aapt resource value: 0x7f0a0175
			public const int mr_name = 2131362165;
			
			// aapt resource value: 0x7f0a0176
			public const int mr_picker_close_button = 2131362166;
			
			// aapt resource value: 0x7f0a0177
			public const int mr_picker_list = 2131362167;
			
			// aapt resource value: 0x7f0a0178
			public const int mr_picker_route_icon = 2131362168;
			
			// aapt resource value: 0x7f0a0179
			public const int mr_picker_route_name = 2131362169;
			
			// aapt resource value: 0x7f0a017a
			public const int mr_playback_control = 2131362170;
			
			// aapt resource value: 0x7f0a017b
			public const int mr_title_bar = 2131362171;
			
			// aapt resource value: 0x7f0a017c
			public const int mr_volume_control = 2131362172;
			
			// aapt resource value: 0x7f0a017d
			public const int mr_volume_group_list = 2131362173;
			
			// aapt resource value: 0x7f0a017e
			public const int mr_volume_item_icon = 2131362174;
			
			// aapt resource value: 0x7f0a017f
			public const int mr_volume_slider = 2131362175;
			
			// aapt resource value: 0x7f0a0180
			public const int mtrl_child_content_container = 2131362176;
			
			// aapt resource value: 0x7f0a0181
			public const int mtrl_internal_children_alpha_tag = 2131362177;
			
			// aapt resource value: 0x7f0a0182
			public const int multiply = 2131362178;
			
			// aapt resource value: 0x7f0a0183
			public const int name = 2131362179;
			
			// aapt resource value: 0x7f0a0184
			public const int nameContainer = 2131362180;
			
			// aapt resource value: 0x7f0a018e
			public const int navigation_header_container = 2131362190;
			
			// aapt resource value: 0x7f0a0185
			public const int nav_about = 2131362181;
			
			// aapt resource value: 0x7f0a0186
			public const int nav_license = 2131362182;
			
			// aapt resource value: 0x7f0a0187
			public const int nav_pin = 2131362183;
			
			// aapt resource value: 0x7f0a0188
			public const int nav_profile = 2131362184;
			
			// aapt resource value: 0x7f0a0189
			public const int nav_refer = 2131362185;
			
			// aapt resource value: 0x7f0a018a
			public const int nav_sync = 2131362186;
			
			// aapt resource value: 0x7f0a018b
			public const int nav_update = 2131362187;
			
			// aapt resource value: 0x7f0a018c
			public const int nav_userinfo = 2131362188;
			
			// aapt resource value: 0x7f0a018d
			public const int nav_view = 2131362189;
			
			// aapt resource value: 0x7f0a018f
			public const int never = 2131362191;
			
			// aapt resource value: 0x7f0a0190
			public const int newReg = 2131362192;
			
			// aapt resource value: 0x7f0a0191
			public const int new_color_panel = 2131362193;
			
			// aapt resource value: 0x7f0a0192
			public const int noData = 2131362194;
			
			// aapt resource value: 0x7f0a0193
			public const int none = 2131362195;
			
			// aapt resource value: 0x7f0a0194
			public const int normal = 2131362196;
			
			// aapt resource value: 0x7f0a0195
			public const int notification_background = 2131362197;
			
			// aapt resource value: 0x7f0a0196
			public const int notification_main_column = 2131362198;
			
			// aapt resource value: 0x7f0a0197
			public const int notification_main_column_container = 2131362199;
			
			// aapt resource value: 0x7f0a0198
			public const int old_color_panel = 2131362200;
			
			// aapt resource value: 0x7f0a0199
			public const int outline = 2131362201;
			
			// aapt resource value: 0x7f0a019b
			public const int packed = 2131362203;
			
			// aapt resource value: 0x7f0a019a
			public const int pBar = 2131362202;
			
			// aapt resource value: 0x7f0a019c
			public const int pager = 2131362204;
			
			// aapt resource value: 0x7f0a019d
			public const int parallax = 2131362205;
			
			// aapt resource value: 0x7f0a019e
			public const int parent = 2131362206;
			
			// aapt resource value: 0x7f0a019f
			public const int parentPanel = 2131362207;
			
			// aapt resource value: 0x7f0a01a0
			public const int parent_matrix = 2131362208;
			
			// aapt resource value: 0x7f0a01a1
			public const int percent = 2131362209;
			
			// aapt resource value: 0x7f0a01a2
			public const int pin = 2131362210;
			
			// aapt resource value: 0x7f0a01a3
			public const int pinNo = 2131362211;
			
			// aapt resource value: 0x7f0a0008
			public const int PolicyTracker = 2131361800;
			
			// aapt resource value: 0x7f0a01a4
			public const int portalDownload = 2131362212;
			
			// aapt resource value: 0x7f0a01a5
			public const int profileContainer2 = 2131362213;
			
			// aapt resource value: 0x7f0a01a6
			public const int profileIcon = 2131362214;
			
			// aapt resource value: 0x7f0a01a7
			public const int profileIconLayout = 2131362215;
			
			// aapt resource value: 0x7f0a01a8
			public const int progressBar1 = 2131362216;
			
			// aapt resource value: 0x7f0a01a9
			public const int progressDownload = 2131362217;
			
			// aapt resource value: 0x7f0a01aa
			public const int progress_bar = 2131362218;
			
			// aapt resource value: 0x7f0a01ab
			public const int progress_circular = 2131362219;
			
			// aapt resource value: 0x7f0a01ac
			public const int progress_horizontal = 2131362220;
			
			// aapt resource value: 0x7f0a0006
			public const int PTContent = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int PTServices = 2131361799;
			
			// aapt resource value: 0x7f0a01ad
			public const int radio = 2131362221;
			
			// aapt resource value: 0x7f0a01ae
			public const int radioReg = 2131362222;
			
			// aapt resource value: 0x7f0a01b0
			public const int recyclerView = 2131362224;
			
			// aapt resource value: 0x7f0a01b2
			public const int registerServices = 2131362226;
			
			// aapt resource value: 0x7f0a01b1
			public const int registerSMSService = 2131362225;
			
			// aapt resource value: 0x7f0a01b3
			public const int removeBtn = 2131362227;
			
			// aapt resource value: 0x7f0a01b4
			public const int repeat = 2131362228;
			
			// aapt resource value: 0x7f0a01af
			public const int reReg = 2131362223;
			
			// aapt resource value: 0x7f0a01b5
			public const int right = 2131362229;
			
			// aapt resource value: 0x7f0a01b6
			public const int right_icon = 2131362230;
			
			// aapt resource value: 0x7f0a01b7
			public const int right_side = 2131362231;
			
			// aapt resource value: 0x7f0a01b8
			public const int rotateLeft = 2131362232;
			
			// aapt resource value: 0x7f0a01b9
			public const int rotateRight = 2131362233;
			
			// aapt resource value: 0x7f0a01ba
			public const int save = 2131362234;
			
			// aapt resource value: 0x7f0a01bb
			public const int save_image_matrix = 2131362235;
			
			// aapt resource value: 0x7f0a01bc
			public const int save_non_transition_alpha = 2131362236;
			
			// aapt resource value: 0x7f0a01bd
			public const int save_scale_type = 2131362237;
			
			// aapt resource value: 0x7f0a01be
			public const int screen = 2131362238;
			
			// aapt resource value: 0x7f0a01bf
			public const int scroll = 2131362239;
			
			// aapt resource value: 0x7f0a01c4
			public const int scrollable = 2131362244;
			
			// aapt resource value: 0x7f0a01c0
			public const int scrollIndicatorDown = 2131362240;
			
			// aapt resource value: 0x7f0a01c1
			public const int scrollIndicatorUp = 2131362241;
			
			// aapt resource value: 0x7f0a01c2
			public const int scrollView = 2131362242;
			
			// aapt resource value: 0x7f0a000b
			public const int ScrollView01 = 2131361803;
			
			// aapt resource value: 0x7f0a01c3
			public const int scrollView1 = 2131362243;
			
			// aapt resource value: 0x7f0a01c5
			public const int search_badge = 2131362245;
			
			// aapt resource value: 0x7f0a01c6
			public const int search_bar = 2131362246;
			
			// aapt resource value: 0x7f0a01c7
			public const int search_button = 2131362247;
			
			// aapt resource value: 0x7f0a01c8
			public const int search_close_btn = 2131362248;
			
			// aapt resource value: 0x7f0a01c9
			public const int search_edit_frame = 2131362249;
			
			// aapt resource value: 0x7f0a01ca
			public const int search_go_btn = 2131362250;
			
			// aapt resource value: 0x7f0a01cb
			public const int search_mag_icon = 2131362251;
			
			// aapt resource value: 0x7f0a01cc
			public const int search_plate = 2131362252;
			
			// aapt resource value: 0x7f0a01cd
			public const int search_src_text = 2131362253;
			
			// aapt resource value: 0x7f0a01ce
			public const int search_voice_btn = 2131362254;
			
			// aapt resource value: 0x7f0a01d0
			public const int selected = 2131362256;
			
			// aapt resource value: 0x7f0a01cf
			public const int select_dialog_listview = 2131362255;
			
			// aapt resource value: 0x7f0a01d1
			public const int setLogin = 2131362257;
			
			// aapt resource value: 0x7f0a01d2
			public const int shareText = 2131362258;
			
			// aapt resource value: 0x7f0a0009
			public const int SHIFT = 2131361801;
			
			// aapt resource value: 0x7f0a01d3
			public const int shortcut = 2131362259;
			
			// aapt resource value: 0x7f0a01d4
			public const int showCustom = 2131362260;
			
			// aapt resource value: 0x7f0a01d5
			public const int showHome = 2131362261;
			
			// aapt resource value: 0x7f0a01d6
			public const int showTitle = 2131362262;
			
			// aapt resource value: 0x7f0a01d7
			public const int signatureView = 2131362263;
			
			// aapt resource value: 0x7f0a01d8
			public const int signature_canvas = 2131362264;
			
			// aapt resource value: 0x7f0a01d9
			public const int signature_line = 2131362265;
			
			// aapt resource value: 0x7f0a01da
			public const int signature_prompt = 2131362266;
			
			// aapt resource value: 0x7f0a01db
			public const int skImage = 2131362267;
			
			// aapt resource value: 0x7f0a01dc
			public const int slide_over = 2131362268;
			
			// aapt resource value: 0x7f0a01dd
			public const int smallLabel = 2131362269;
			
			// aapt resource value: 0x7f0a01de
			public const int snackbar_action = 2131362270;
			
			// aapt resource value: 0x7f0a01df
			public const int snackbar_text = 2131362271;
			
			// aapt resource value: 0x7f0a01e0
			public const int snap = 2131362272;
			
			// aapt resource value: 0x7f0a01e1
			public const int snapMargins = 2131362273;
			
			// aapt resource value: 0x7f0a01e2
			public const int spacer = 2131362274;
			
			// aapt resource value: 0x7f0a01e3
			public const int spinnerFont = 2131362275;
			
			// aapt resource value: 0x7f0a01e4
			public const int spinnerImages = 2131362276;
			
			// aapt resource value: 0x7f0a01e5
			public const int spinnerLang = 2131362277;
			
			// aapt resource value: 0x7f0a01e6
			public const int spinnerSalutation = 2131362278;
			
			// aapt resource value: 0x7f0a01e7
			public const int split_action_bar = 2131362279;
			
			// aapt resource value: 0x7f0a01e8
			public const int spread = 2131362280;
			
			// aapt resource value: 0x7f0a01e9
			public const int spread_inside = 2131362281;
			
			// aapt resource value: 0x7f0a01ea
			public const int src_atop = 2131362282;
			
			// aapt resource value: 0x7f0a01eb
			public const int src_in = 2131362283;
			
			// aapt resource value: 0x7f0a01ec
			public const int src_over = 2131362284;
			
			// aapt resource value: 0x7f0a01ed
			public const int standard = 2131362285;
			
			// aapt resource value: 0x7f0a01ee
			public const int start = 2131362286;
			
			// aapt resource value: 0x7f0a01ef
			public const int status_bar_latest_event_content = 2131362287;
			
			// aapt resource value: 0x7f0a01f0
			public const int stop = 2131362288;
			
			// aapt resource value: 0x7f0a01f1
			public const int stretch = 2131362289;
			
			// aapt resource value: 0x7f0a01f2
			public const int submenuarrow = 2131362290;
			
			// aapt resource value: 0x7f0a01f3
			public const int submit_area = 2131362291;
			
			// aapt resource value: 0x7f0a000a
			public const int SYM = 2131361802;
			
			// aapt resource value: 0x7f0a01f5
			public const int tableLayout1 = 2131362293;
			
			// aapt resource value: 0x7f0a01f6
			public const int tableLayout2 = 2131362294;
			
			// aapt resource value: 0x7f0a01f7
			public const int tableLayoutNew = 2131362295;
			
			// aapt resource value: 0x7f0a01f8
			public const int tableLayoutPin = 2131362296;
			
			// aapt resource value: 0x7f0a01f9
			public const int tableRow1 = 2131362297;
			
			// aapt resource value: 0x7f0a01fa
			public const int tableRow2 = 2131362298;
			
			// aapt resource value: 0x7f0a01fb
			public const int tableRow3 = 2131362299;
			
			// aapt resource value: 0x7f0a01fc
			public const int tableRow4 = 2131362300;
			
			// aapt resource value: 0x7f0a01fd
			public const int tableRow5 = 2131362301;
			
			// aapt resource value: 0x7f0a01f4
			public const int tabMode = 2131362292;
			
			// aapt resource value: 0x7f0a01fe
			public const int tag_transition_group = 2131362302;
			
			// aapt resource value: 0x7f0a01ff
			public const int tag_unhandled_key_event_manager = 2131362303;
			
			// aapt resource value: 0x7f0a0200
			public const int tag_unhandled_key_listeners = 2131362304;
			
			// aapt resource value: 0x7f0a0201
			public const int text = 2131362305;
			
			// aapt resource value: 0x7f0a0202
			public const int text2 = 2131362306;
			
			// aapt resource value: 0x7f0a020f
			public const int textinput_counter = 2131362319;
			
			// aapt resource value: 0x7f0a0210
			public const int textinput_error = 2131362320;
			
			// aapt resource value: 0x7f0a0211
			public const int textinput_helper_text = 2131362321;
			
			// aapt resource value: 0x7f0a0203
			public const int textSpacerNoButtons = 2131362307;
			
			// aapt resource value: 0x7f0a0204
			public const int textSpacerNoTitle = 2131362308;
			
			// aapt resource value: 0x7f0a0205
			public const int textStart = 2131362309;
			
			// aapt resource value: 0x7f0a0206
			public const int textView1 = 2131362310;
			
			// aapt resource value: 0x7f0a0207
			public const int textView13 = 2131362311;
			
			// aapt resource value: 0x7f0a0208
			public const int textView14 = 2131362312;
			
			// aapt resource value: 0x7f0a0209
			public const int textView2 = 2131362313;
			
			// aapt resource value: 0x7f0a020a
			public const int textView3 = 2131362314;
			
			// aapt resource value: 0x7f0a020b
			public const int textView30 = 2131362315;
			
			// aapt resource value: 0x7f0a020c
			public const int textViewNew = 2131362316;
			
			// aapt resource value: 0x7f0a020d
			public const int textViewPin = 2131362317;
			
			// aapt resource value: 0x7f0a020e
			public const int text_input_password_toggle = 2131362318;
			
			// aapt resource value: 0x7f0a0212
			public const int time = 2131362322;
			
			// aapt resource value: 0x7f0a0213
			public const int title = 2131362323;
			
			// aapt resource value: 0x7f0a0214
			public const int titleDividerNoCustom = 2131362324;
			
			// aapt resource value: 0x7f0a0215
			public const int title_template = 2131362325;
			
			// aapt resource value: 0x7f0a0216
			public const int toolbar = 2131362326;
			
			// aapt resource value: 0x7f0a0217
			public const int toolbar1 = 2131362327;
			
			// aapt resource value: 0x7f0a0218
			public const int top = 2131362328;
			
			// aapt resource value: 0x7f0a0219
			public const int topPanel = 2131362329;
			
			// aapt resource value: 0x7f0a021a
			public const int touch_outside = 2131362330;
			
			// aapt resource value: 0x7f0a021b
			public const int transition_current_scene = 2131362331;
			
			// aapt resource value: 0x7f0a021c
			public const int transition_layout_save = 2131362332;
			
			// aapt resource value: 0x7f0a021d
			public const int transition_position = 2131362333;
			
			// aapt resource value: 0x7f0a021e
			public const int transition_scene_layoutid_cache = 2131362334;
			
			// aapt resource value: 0x7f0a021f
			public const int transition_transform = 2131362335;
			
			// aapt resource value: 0x7f0a0220
			public const int txtAddress = 2131362336;
			
			// aapt resource value: 0x7f0a0221
			public const int txtAgPass = 2131362337;
			
			// aapt resource value: 0x7f0a0222
			public const int txtAgUser = 2131362338;
			
			// aapt resource value: 0x7f0a0223
			public const int txtAgency = 2131362339;
			
			// aapt resource value: 0x7f0a0224
			public const int txtBenefit1 = 2131362340;
			
			// aapt resource value: 0x7f0a0225
			public const int txtBenefit2 = 2131362341;
			
			// aapt resource value: 0x7f0a0226
			public const int txtBranchCode = 2131362342;
			
			// aapt resource value: 0x7f0a0227
			public const int txtCLIAPass = 2131362343;
			
			// aapt resource value: 0x7f0a0228
			public const int txtCLIAUser = 2131362344;
			
			// aapt resource value: 0x7f0a022b
			public const int txtDate = 2131362347;
			
			// aapt resource value: 0x7f0a022c
			public const int txtDesig = 2131362348;
			
			// aapt resource value: 0x7f0a022d
			public const int txtDesignation = 2131362349;
			
			// aapt resource value: 0x7f0a022e
			public const int txtDetails = 2131362350;
			
			// aapt resource value: 0x7f0a0229
			public const int txtDOPass = 2131362345;
			
			// aapt resource value: 0x7f0a022a
			public const int txtDOUser = 2131362346;
			
			// aapt resource value: 0x7f0a022f
			public const int txtEmail = 2131362351;
			
			// aapt resource value: 0x7f0a0230
			public const int txtEvent = 2131362352;
			
			// aapt resource value: 0x7f0a0231
			public const int txtEventType = 2131362353;
			
			// aapt resource value: 0x7f0a0232
			public const int txtExpiry = 2131362354;
			
			// aapt resource value: 0x7f0a0233
			public const int txtFTime = 2131362355;
			
			// aapt resource value: 0x7f0a0234
			public const int txtFacebook = 2131362356;
			
			// aapt resource value: 0x7f0a0235
			public const int txtFamily = 2131362357;
			
			// aapt resource value: 0x7f0a0236
			public const int txtFrom = 2131362358;
			
			// aapt resource value: 0x7f0a0237
			public const int txtHeader = 2131362359;
			
			// aapt resource value: 0x7f0a0238
			public const int txtHeading = 2131362360;
			
			// aapt resource value: 0x7f0a0239
			public const int txtInstagram = 2131362361;
			
			// aapt resource value: 0x7f0a023a
			public const int txtIntimationCount = 2131362362;
			
			// aapt resource value: 0x7f0a023b
			public const int txtKey = 2131362363;
			
			// aapt resource value: 0x7f0a023c
			public const int txtKeyword = 2131362364;
			
			// aapt resource value: 0x7f0a023d
			public const int txtLeadID = 2131362365;
			
			// aapt resource value: 0x7f0a023e
			public const int txtLeadNumber = 2131362366;
			
			// aapt resource value: 0x7f0a023f
			public const int txtLicenseKey = 2131362367;
			
			// aapt resource value: 0x7f0a0240
			public const int txtLocation = 2131362368;
			
			// aapt resource value: 0x7f0a0241
			public const int txtMessage = 2131362369;
			
			// aapt resource value: 0x7f0a0242
			public const int txtMobile = 2131362370;
			
			// aapt resource value: 0x7f0a0243
			public const int txtMobileOTP = 2131362371;
			
			// aapt resource value: 0x7f0a0244
			public const int txtName = 2131362372;
			
			// aapt resource value: 0x7f0a0245
			public const int txtOTP = 2131362373;
			
			// aapt resource value: 0x7f0a0246
			public const int txtPinNumber = 2131362374;
			
			// aapt resource value: 0x7f0a0247
			public const int txtPlanName = 2131362375;
			
			// aapt resource value: 0x7f0a0248
			public const int txtPolicy = 2131362376;
			
			// aapt resource value: 0x7f0a0249
			public const int txtPolicyNumber = 2131362377;
			
			// aapt resource value: 0x7f0a024a
			public const int txtPrice = 2131362378;
			
			// aapt resource value: 0x7f0a024b
			public const int txtPriceOld = 2131362379;
			
			// aapt resource value: 0x7f0a024c
			public const int txtReferralCode = 2131362380;
			
			// aapt resource value: 0x7f0a024d
			public const int txtResult = 2131362381;
			
			// aapt resource value: 0x7f0a024e
			public const int txtSMS = 2131362382;
			
			// aapt resource value: 0x7f0a024f
			public const int txtSearch = 2131362383;
			
			// aapt resource value: 0x7f0a0250
			public const int txtSearchTerm = 2131362384;
			
			// aapt resource value: 0x7f0a0251
			public const int txtSignature = 2131362385;
			
			// aapt resource value: 0x7f0a0252
			public const int txtStatus = 2131362386;
			
			// aapt resource value: 0x7f0a0253
			public const int txtSubs = 2131362387;
			
			// aapt resource value: 0x7f0a0254
			public const int txtTTime = 2131362388;
			
			// aapt resource value: 0x7f0a0255
			public const int txtText = 2131362389;
			
			// aapt resource value: 0x7f0a0256
			public const int txtTime = 2131362390;
			
			// aapt resource value: 0x7f0a0257
			public const int txtTo = 2131362391;
			
			// aapt resource value: 0x7f0a0258
			public const int txtTwitter = 2131362392;
			
			// aapt resource value: 0x7f0a0259
			public const int txtType = 2131362393;
			
			// aapt resource value: 0x7f0a025b
			public const int txtUpgrade = 2131362395;
			
			// aapt resource value: 0x7f0a025a
			public const int txtURL = 2131362394;
			
			// aapt resource value: 0x7f0a025c
			public const int txtUser = 2131362396;
			
			// aapt resource value: 0x7f0a025d
			public const int txtValue = 2131362397;
			
			// aapt resource value: 0x7f0a025e
			public const int txtVenue = 2131362398;
			
			// aapt resource value: 0x7f0a025f
			public const int txtVersion = 2131362399;
			
			// aapt resource value: 0x7f0a0260
			public const int txtVideo = 2131362400;
			
			// aapt resource value: 0x7f0a0261
			public const int txtWebsite = 2131362401;
			
			// aapt resource value: 0x7f0a0262
			public const int txtWhatsapp = 2131362402;
			
			// aapt resource value: 0x7f0a0263
			public const int txtYourName = 2131362403;
			
			// aapt resource value: 0x7f0a0264
			public const int txtYoutube = 2131362404;
			
			// aapt resource value: 0x7f0a0265
			public const int uniform = 2131362405;
			
			// aapt resource value: 0x7f0a0266
			public const int unlabeled = 2131362406;
			
			// aapt resource value: 0x7f0a0267
			public const int up = 2131362407;
			
			// aapt resource value: 0x7f0a0268
			public const int useLogo = 2131362408;
			
			// aapt resource value: 0x7f0a0269
			public const int vertical = 2131362409;
			
			// aapt resource value: 0x7f0a026a
			public const int videoView1 = 2131362410;
			
			// aapt resource value: 0x7f0a026b
			public const int view1 = 2131362411;
			
			// aapt resource value: 0x7f0a026c
			public const int view2 = 2131362412;
			
			// aapt resource value: 0x7f0a026d
			public const int view3 = 2131362413;
			
			// aapt resource value: 0x7f0a026e
			public const int view4 = 2131362414;
			
			// aapt resource value: 0x7f0a026f
			public const int viewNew = 2131362415;
			
			// aapt resource value: 0x7f0a0270
			public const int viewPager = 2131362416;
			
			// aapt resource value: 0x7f0a0273
			public const int views2 = 2131362419;
			
			// aapt resource value: 0x7f0a0271
			public const int viewUrl = 2131362417;
			
			// aapt resource value: 0x7f0a0272
			public const int view_offset_helper = 2131362418;
			
			// aapt resource value: 0x7f0a0274
			public const int visible = 2131362420;
			
			// aapt resource value: 0x7f0a0275
			public const int volume_item_container = 2131362421;
			
			// aapt resource value: 0x7f0a0276
			public const int webCommon = 2131362422;
			
			// aapt resource value: 0x7f0a0277
			public const int webView = 2131362423;
			
			// aapt resource value: 0x7f0a0278
			public const int webView1 = 2131362424;
			
			// aapt resource value: 0x7f0a0279
			public const int webViewBlank = 2131362425;
			
			// aapt resource value: 0x7f0a027a
			public const int webViewPoster = 2131362426;
			
			// aapt resource value: 0x7f0a027b
			public const int webViewReg = 2131362427;
			
			// aapt resource value: 0x7f0a027c
			public const int wide = 2131362428;
			
			// aapt resource value: 0x7f0a027d
			public const int withText = 2131362429;
			
			// aapt resource value: 0x7f0a027e
			public const int wrap = 2131362430;
			
			// aapt resource value: 0x7f0a027f
			public const int wrap_content = 2131362431;
			
			// aapt resource value: 0x7f0a0280
			public const int zoom = 2131362432;
			
			static Id()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public class Integer
		{
			
			// aapt resource value: 0x7f0b0000
			public const int abc_config_activityDefaultDur = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int abc_config_activityShortDur = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int app_bar_elevation_anim_duration = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int bottom_sheet_slide_duration = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int cancel_button_image_alpha = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int config_tooltipAnimTime = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int default_circle_indicator_orientation = 2131427334;
			
			// aapt resource value: 0x7f0b0007
			public const int design_snackbar_text_max_lines = 2131427335;
			
			// aapt resource value: 0x7f0b0008
			public const int design_tab_indicator_anim_duration_ms = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public const int google_play_services_version = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public const int hide_password_duration = 2131427338;
			
			// aapt resource value: 0x7f0b000b
			public const int mr_controller_volume_group_list_animation_duration_ms = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public const int mr_controller_volume_group_list_fade_in_duration_ms = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int mr_controller_volume_group_list_fade_out_duration_ms = 2131427341;
			
			// aapt resource value: 0x7f0b000e
			public const int mr_update_routes_delay_ms = 2131427342;
			
			// aapt resource value: 0x7f0b000f
			public const int mtrl_btn_anim_delay_ms = 2131427343;
			
			// aapt resource value: 0x7f0b0010
			public const int mtrl_btn_anim_duration_ms = 2131427344;
			
			// aapt resource value: 0x7f0b0011
			public const int mtrl_chip_anim_duration = 2131427345;
			
			// aapt resource value: 0x7f0b0012
			public const int mtrl_tab_indicator_anim_duration_ms = 2131427346;
			
			// aapt resource value: 0x7f0b0013
			public const int show_password_duration = 2131427347;
			
			// aapt resource value: 0x7f0b0014
			public const int status_bar_notification_info_maxnum = 2131427348;
			
			static Integer()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		public class Interpolator
		{
			
			// aapt resource value: 0x7f0c0000
			public const int mr_fast_out_slow_in = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int mr_linear_out_slow_in = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int mtrl_fast_out_linear_in = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int mtrl_fast_out_slow_in = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int mtrl_linear = 2131492868;
			
			// aapt resource value: 0x7f0c0005
			public const int mtrl_linear_out_slow_in = 2131492869;
			
			static Interpolator()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator()
			{
			}
		}
	}
}

#pragma warning restore 1591
