#pragma warning disable 1591

namespace insuremax {
	
	
	public partial class Resource {
		
		public partial class Layout {
			public const int Splash=0x7f0d009f;
			public const int activity_info=0x7f0d00a0;
			public const int activity_set_signature=0x7f0d00a1;
			public const int activity_share_video_new=0x7f0d00a2;
			public const int register=0x7f0d00a3;
			public const int sign_dialog=0x7f0d00a4;
			public const int abc_action_bar_title_item=0x7f0d0000;
			public const int abc_action_bar_up_container=0x7f0d0001;
			public const int abc_action_menu_item_layout=0x7f0d0002;
			public const int abc_action_menu_layout=0x7f0d0003;
			public const int abc_action_mode_bar=0x7f0d0004;
			public const int abc_action_mode_close_item_material=0x7f0d0005;
			public const int abc_activity_chooser_view=0x7f0d0006;
			public const int abc_activity_chooser_view_list_item=0x7f0d0007;
			public const int abc_alert_dialog_button_bar_material=0x7f0d0008;
			public const int abc_alert_dialog_material=0x7f0d0009;
			public const int abc_alert_dialog_title_material=0x7f0d000a;
			public const int abc_cascading_menu_item_layout=0x7f0d000b;
			public const int abc_dialog_title_material=0x7f0d000c;
			public const int abc_expanded_menu_layout=0x7f0d000d;
			public const int abc_list_menu_item_checkbox=0x7f0d000e;
			public const int abc_list_menu_item_icon=0x7f0d000f;
			public const int abc_list_menu_item_layout=0x7f0d0010;
			public const int abc_list_menu_item_radio=0x7f0d0011;
			public const int abc_popup_menu_header_item_layout=0x7f0d0012;
			public const int abc_popup_menu_item_layout=0x7f0d0013;
			public const int abc_screen_content_include=0x7f0d0014;
			public const int abc_screen_simple=0x7f0d0015;
			public const int abc_screen_simple_overlay_action_mode=0x7f0d0016;
			public const int abc_screen_toolbar=0x7f0d0017;
			public const int abc_search_dropdown_item_icons_2line=0x7f0d0018;
			public const int abc_search_view=0x7f0d0019;
			public const int abc_select_dialog_material=0x7f0d001a;
			public const int abc_tooltip=0x7f0d001b;
			public const int activity_zalrovia_products=0x7f0d001c;
			public const int activity_browser=0x7f0d001d;
			public const int activity_browser_form=0x7f0d001e;
			public const int activity_business_card=0x7f0d001f;
			public const int activity_certificate=0x7f0d0020;
			public const int activity_certificate_share=0x7f0d0021;
			public const int activity_client_list=0x7f0d0022;
			public const int activity_custom_greeting=0x7f0d0023;
			public const int activity_digi_cards=0x7f0d0024;
			public const int activity_digicards=0x7f0d0025;
			public const int activity_image_list=0x7f0d0026;
			public const int activity_image_list_new=0x7f0d0027;
			public const int activity_import_data=0x7f0d0028;
			public const int activity_invitation=0x7f0d0029;
			public const int activity_invitation_share=0x7f0d002a;
			public const int activity_layout_home=0x7f0d002b;
			public const int activity_lead_extractor=0x7f0d002c;
			public const int activity_leads_list=0x7f0d002d;
			public const int activity_new_image=0x7f0d002e;
			public const int activity_pdf_calendar=0x7f0d002f;
			public const int activity_pin=0x7f0d0030;
			public const int activity_poster=0x7f0d0031;
			public const int activity_poster_new=0x7f0d0032;
			public const int activity_posters=0x7f0d0033;
			public const int activity_refer=0x7f0d0034;
			public const int activity_register_otp=0x7f0d0035;
			public const int activity_register_pin=0x7f0d0036;
			public const int activity_share_image=0x7f0d0037;
			public const int activity_video_ads=0x7f0d0038;
			public const int activity_video_list=0x7f0d0039;
			public const int activity_video_share=0x7f0d003a;
			public const int alertLayout=0x7f0d003b;
			public const int button_bg=0x7f0d003c;
			public const int ContentLayout=0x7f0d003d;
			public const int cropimage=0x7f0d003e;
			public const int custGridViewItem=0x7f0d003f;
			public const int customClientList=0x7f0d0040;
			public const int CustomListView=0x7f0d0041;
			public const int design_bottom_navigation_item=0x7f0d0042;
			public const int design_bottom_sheet_dialog=0x7f0d0043;
			public const int design_layout_snackbar=0x7f0d0044;
			public const int design_layout_snackbar_include=0x7f0d0045;
			public const int design_layout_tab_icon=0x7f0d0046;
			public const int design_layout_tab_text=0x7f0d0047;
			public const int design_menu_item_action_area=0x7f0d0048;
			public const int design_navigation_item=0x7f0d0049;
			public const int design_navigation_item_header=0x7f0d004a;
			public const int design_navigation_item_separator=0x7f0d004b;
			public const int design_navigation_item_subheader=0x7f0d004c;
			public const int design_navigation_menu=0x7f0d004d;
			public const int design_navigation_menu_item=0x7f0d004e;
			public const int design_text_input_password_icon=0x7f0d004f;
			public const int dialog_add_type=0x7f0d0050;
			public const int dialog_color=0x7f0d0051;
			public const int dialog_color_picker=0x7f0d0052;
			public const int dialog_download=0x7f0d0053;
			public const int dialog_edit=0x7f0d0054;
			public const int dialog_import_result=0x7f0d0055;
			public const int dialog_input=0x7f0d0056;
			public const int dialog_language=0x7f0d0057;
			public const int dialog_planinfo=0x7f0d0058;
			public const int dialog_policy_share=0x7f0d0059;
			public const int dialog_renew=0x7f0d005a;
			public const int dialog_signature=0x7f0d005b;
			public const int footer_layout_1=0x7f0d005c;
			public const int fragment_image_1=0x7f0d005d;
			public const int fragment_image_2=0x7f0d005e;
			public const int fragment_image_3=0x7f0d005f;
			public const int fragment_image_4=0x7f0d0060;
			public const int fragment_image_edit=0x7f0d0061;
			public const int fragment_image_edit_1=0x7f0d0062;
			public const int fragment_image_share=0x7f0d0063;
			public const int fragment_invitation=0x7f0d0064;
			public const int frmBrowser=0x7f0d0065;
			public const int infoService=0x7f0d0066;
			public const int layout_intimation=0x7f0d0067;
			public const int listLayoutCommon=0x7f0d0068;
			public const int Main=0x7f0d0069;
			public const int MenuLayout=0x7f0d006a;
			public const int mr_cast_dialog=0x7f0d006b;
			public const int mr_cast_group_item=0x7f0d006c;
			public const int mr_cast_group_volume_item=0x7f0d006d;
			public const int mr_cast_media_metadata=0x7f0d006e;
			public const int mr_cast_route_item=0x7f0d006f;
			public const int mr_chooser_dialog=0x7f0d0070;
			public const int mr_chooser_list_item=0x7f0d0071;
			public const int mr_controller_material_dialog_b=0x7f0d0072;
			public const int mr_controller_volume_item=0x7f0d0073;
			public const int mr_dialog_header_item=0x7f0d0074;
			public const int mr_picker_dialog=0x7f0d0075;
			public const int mr_picker_route_item=0x7f0d0076;
			public const int mr_playback_control=0x7f0d0077;
			public const int mr_volume_control=0x7f0d0078;
			public const int mtrl_layout_snackbar=0x7f0d0079;
			public const int mtrl_layout_snackbar_include=0x7f0d007a;
			public const int nav_header=0x7f0d007b;
			public const int notification_action=0x7f0d007c;
			public const int notification_action_tombstone=0x7f0d007d;
			public const int notification_media_action=0x7f0d007e;
			public const int notification_media_cancel_action=0x7f0d007f;
			public const int notification_template_big_media=0x7f0d0080;
			public const int notification_template_big_media_custom=0x7f0d0081;
			public const int notification_template_big_media_narrow=0x7f0d0082;
			public const int notification_template_big_media_narrow_custom=0x7f0d0083;
			public const int notification_template_custom_big=0x7f0d0084;
			public const int notification_template_icon_group=0x7f0d0085;
			public const int notification_template_lines_media=0x7f0d0086;
			public const int notification_template_media=0x7f0d0087;
			public const int notification_template_media_custom=0x7f0d0088;
			public const int notification_template_part_chronometer=0x7f0d0089;
			public const int notification_template_part_time=0x7f0d008a;
			public const int registerServices=0x7f0d008b;
			public const int registerSMSService=0x7f0d008c;
			public const int row_image_list=0x7f0d008d;
			public const int row_image_list_new=0x7f0d008e;
			public const int row_images=0x7f0d008f;
			public const int row_import=0x7f0d0090;
			public const int row_lead_view=0x7f0d0091;
			public const int row_leads_list=0x7f0d0092;
			public const int row_videos=0x7f0d0093;
			public const int select_dialog_item_material=0x7f0d0094;
			public const int select_dialog_multichoice_material=0x7f0d0095;
			public const int select_dialog_singlechoice_material=0x7f0d0096;
			public const int setLogin=0x7f0d0097;
			public const int setSignature=0x7f0d0098;
			public const int signature_pad_layout=0x7f0d0099;
			public const int splash_screen=0x7f0d009a;
			public const int support_simple_spinner_dropdown_item=0x7f0d009b;
			public const int toolbar=0x7f0d009c;
			public const int toolbar1=0x7f0d009d;
			public const int view_carousel=0x7f0d009e;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Menu {
			public const int browser=0x7f0e000f;
			public const int menu_infoerr=0x7f0e0010;
			public const int menu_report=0x7f0e0011;

			public const int client_sms=0x7f0e0000;
			public const int menu_daily_poster=0x7f0e0001;
			public const int menu_edit=0x7f0e0002;
			public const int menu_export=0x7f0e0003;
			public const int menu_images_share=0x7f0e0004;
			public const int menu_info=0x7f0e0005;
			public const int menu_main=0x7f0e0006;
			public const int menu_poster=0x7f0e0007;
			public const int menu_refresh=0x7f0e0008;
			public const int menu_search=0x7f0e0009;
			public const int menu_setting=0x7f0e000a;
			public const int menu_share=0x7f0e000b;
			public const int nav_menu=0x7f0e000c;
			public const int policy_menu=0x7f0e000d;
			public const int sms_menu=0x7f0e000e;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public partial class String {
			public const int noRecords=0x7f0f008a;
			public const int widget=0x7f0f008b;
			public const int widgetRed=0x7f0f008c;

			public const int abc_action_bar_home_description=0x7f0f0000;
			public const int abc_action_bar_up_description=0x7f0f0001;
			public const int abc_action_menu_overflow_description=0x7f0f0002;
			public const int abc_action_mode_done=0x7f0f0003;
			public const int abc_activity_chooser_view_see_all=0x7f0f0004;
			public const int abc_activitychooserview_choose_application=0x7f0f0005;
			public const int abc_capital_off=0x7f0f0006;
			public const int abc_capital_on=0x7f0f0007;
			public const int abc_font_family_body_1_material=0x7f0f0008;
			public const int abc_font_family_body_2_material=0x7f0f0009;
			public const int abc_font_family_button_material=0x7f0f000a;
			public const int abc_font_family_caption_material=0x7f0f000b;
			public const int abc_font_family_display_1_material=0x7f0f000c;
			public const int abc_font_family_display_2_material=0x7f0f000d;
			public const int abc_font_family_display_3_material=0x7f0f000e;
			public const int abc_font_family_display_4_material=0x7f0f000f;
			public const int abc_font_family_headline_material=0x7f0f0010;
			public const int abc_font_family_menu_material=0x7f0f0011;
			public const int abc_font_family_subhead_material=0x7f0f0012;
			public const int abc_font_family_title_material=0x7f0f0013;
			public const int abc_menu_alt_shortcut_label=0x7f0f0014;
			public const int abc_menu_ctrl_shortcut_label=0x7f0f0015;
			public const int abc_menu_delete_shortcut_label=0x7f0f0016;
			public const int abc_menu_enter_shortcut_label=0x7f0f0017;
			public const int abc_menu_function_shortcut_label=0x7f0f0018;
			public const int abc_menu_meta_shortcut_label=0x7f0f0019;
			public const int abc_menu_shift_shortcut_label=0x7f0f001a;
			public const int abc_menu_space_shortcut_label=0x7f0f001b;
			public const int abc_menu_sym_shortcut_label=0x7f0f001c;
			public const int abc_prepend_shortcut_label=0x7f0f001d;
			public const int abc_search_hint=0x7f0f001e;
			public const int abc_searchview_description_clear=0x7f0f001f;
			public const int abc_searchview_description_query=0x7f0f0020;
			public const int abc_searchview_description_search=0x7f0f0021;
			public const int abc_searchview_description_submit=0x7f0f0022;
			public const int abc_searchview_description_voice=0x7f0f0023;
			public const int abc_shareactionprovider_share_with=0x7f0f0024;
			public const int abc_shareactionprovider_share_with_application=0x7f0f0025;
			public const int abc_toolbar_collapse_description=0x7f0f0026;
			public const int app_name=0x7f0f0028;
			public const int aboutus=0x7f0f0027;
			public const int appbar_scrolling_view_behavior=0x7f0f0029;
			public const int banner_ad_unit_id=0x7f0f002a;
			public const int bottom_sheet_behavior=0x7f0f002b;
			public const int button_color_picker_alpha=0x7f0f002c;
			public const int button_color_picker_noalpha=0x7f0f002d;
			public const int button_color_picker_round=0x7f0f002e;
			public const int character_counter_content_description=0x7f0f002f;
			public const int character_counter_pattern=0x7f0f0030;
			public const int common_google_play_services_enable_button=0x7f0f0031;
			public const int common_google_play_services_enable_text=0x7f0f0032;
			public const int common_google_play_services_enable_title=0x7f0f0033;
			public const int common_google_play_services_install_button=0x7f0f0034;
			public const int common_google_play_services_install_text=0x7f0f0035;
			public const int common_google_play_services_install_title=0x7f0f0036;
			public const int common_google_play_services_notification_channel_name=0x7f0f0037;
			public const int common_google_play_services_notification_ticker=0x7f0f0038;
			public const int common_google_play_services_unknown_issue=0x7f0f0039;
			public const int common_google_play_services_unsupported_text=0x7f0f003a;
			public const int common_google_play_services_update_button=0x7f0f003b;
			public const int common_google_play_services_update_text=0x7f0f003c;
			public const int common_google_play_services_update_title=0x7f0f003d;
			public const int common_google_play_services_updating_text=0x7f0f003e;
			public const int common_google_play_services_wear_update_text=0x7f0f003f;
			public const int common_open_on_phone=0x7f0f0040;
			public const int common_signin_button_text=0x7f0f0041;
			public const int common_signin_button_text_long=0x7f0f0042;
			public const int default_web_client_id=0x7f0f0043;
			public const int define_roundedimageview=0x7f0f0044;
			public const int dialog_cancel=0x7f0f0045;
			public const int dialog_color_picker=0x7f0f0046;
			public const int dialog_ok=0x7f0f0047;
			public const int drawer_close=0x7f0f0048;
			public const int drawer_open=0x7f0f0049;
			public const int error_html=0x7f0f004a;
			public const int fab_transformation_scrim_behavior=0x7f0f004b;
			public const int fab_transformation_sheet_behavior=0x7f0f004c;
			public const int fcm_fallback_notification_channel_label=0x7f0f004d;
			public const int firebase_database_url=0x7f0f004e;
			public const int gcm_defaultSenderId=0x7f0f004f;
			public const int google_api_key=0x7f0f0050;
			public const int google_app_id=0x7f0f0051;
			public const int google_crash_reporting_api_key=0x7f0f0052;
			public const int google_storage_bucket=0x7f0f0053;
			public const int hide_bottom_view_on_scroll_behavior=0x7f0f0054;
			public const int html_info=0x7f0f0055;
			public const int library_roundedimageview_author=0x7f0f0057;
			public const int library_roundedimageview_authorWebsite=0x7f0f0058;
			public const int library_roundedimageview_isOpenSource=0x7f0f0059;
			public const int library_roundedimageview_libraryDescription=0x7f0f005a;
			public const int library_roundedimageview_libraryName=0x7f0f005b;
			public const int library_roundedimageview_libraryVersion=0x7f0f005c;
			public const int library_roundedimageview_libraryWebsite=0x7f0f005d;
			public const int library_roundedimageview_licenseId=0x7f0f005e;
			public const int library_roundedimageview_repositoryLink=0x7f0f005f;
			public const int library_name=0x7f0f0056;
			public const int menu_settings=0x7f0f0060;
			public const int mr_button_content_description=0x7f0f0061;
			public const int mr_cast_button_connected=0x7f0f0062;
			public const int mr_cast_button_connecting=0x7f0f0063;
			public const int mr_cast_button_disconnected=0x7f0f0064;
			public const int mr_cast_dialog_title_view_placeholder=0x7f0f0065;
			public const int mr_chooser_searching=0x7f0f0066;
			public const int mr_chooser_title=0x7f0f0067;
			public const int mr_controller_album_art=0x7f0f0068;
			public const int mr_controller_casting_screen=0x7f0f0069;
			public const int mr_controller_close_description=0x7f0f006a;
			public const int mr_controller_collapse_group=0x7f0f006b;
			public const int mr_controller_disconnect=0x7f0f006c;
			public const int mr_controller_expand_group=0x7f0f006d;
			public const int mr_controller_no_info_available=0x7f0f006e;
			public const int mr_controller_no_media_selected=0x7f0f006f;
			public const int mr_controller_pause=0x7f0f0070;
			public const int mr_controller_play=0x7f0f0071;
			public const int mr_controller_stop=0x7f0f0072;
			public const int mr_controller_stop_casting=0x7f0f0073;
			public const int mr_controller_volume_slider=0x7f0f0074;
			public const int mr_dialog_device_header=0x7f0f0075;
			public const int mr_dialog_route_header=0x7f0f0076;
			public const int mr_system_route_name=0x7f0f0077;
			public const int mr_user_route_category_name=0x7f0f0078;
			public const int mtrl_chip_close_icon_content_description=0x7f0f0079;
			public const int password_toggle_content_description=0x7f0f007a;
			public const int path_password_eye=0x7f0f007b;
			public const int path_password_eye_mask_strike_through=0x7f0f007c;
			public const int path_password_eye_mask_visible=0x7f0f007d;
			public const int path_password_strike_through=0x7f0f007e;
			public const int press_color_to_apply=0x7f0f007f;
			public const int project_id=0x7f0f0080;
			public const int quote_symbol=0x7f0f0081;
			public const int register=0x7f0f0082;
			public const int search_menu_title=0x7f0f0083;
			public const int service_error=0x7f0f0084;
			public const int signature_pad_caption_text=0x7f0f0085;
			public const int signature_pad_clear_label_text=0x7f0f0086;
			public const int signature_pad_prompt_text=0x7f0f0087;
			public const int status_bar_notification_info_overflow=0x7f0f0088;
			public const int title_activity_splash=0x7f0f0089;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
