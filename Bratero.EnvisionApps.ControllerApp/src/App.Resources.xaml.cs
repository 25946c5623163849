/*
 * Builds the app-wide resource dictionary in code, storing colors, per-platform font names, image
 * file names, converters and header templates under string keys, and declares payload-free Prism
 * refresh events.
 */
using Bratero.EnvisionApps.ControllerApp.Helpers;
using Bratero.EnvisionApps.Library.AppCore.Dependencies;
using Bratero.EnvisionApps.Library.AppCore.Helpers;
using Prism.Events;
using Prism.Unity;
using Prism.Ioc;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp
{
    public partial class App : PrismApplication, ILoginProvider
    {
        /// <summary>
        /// These events carry no payload, so subscribers can only react by refreshing.
        /// </summary>
        public class RefreshAlarmsCustomersListEvent : PubSubEvent { }
        public class RefreshActiveAlarmsListEvent : PubSubEvent { }
        public class RefresAlarmChatListEvent : PubSubEvent { }
        public class RefreshControlLoopsEvent : PubSubEvent { }

        /// <summary>
        /// Assigning a new ResourceDictionary replaces any earlier entries, and the string casts
        /// resolve each font for the running platform once, here.
        /// </summary>
        void InitializeComponent()
        {
            Color White = new Color(1, 1, 1, 1);
            Color PageBackgroundColor = new Color(1, 1, 1, 1);
            Color BlueDark1 = new Color(0 / 255d, 122 / 255d, 204 / 255d, 1);
            Color BlueDark = new Color(0 / 255d, 122 / 255d, 201 / 255d, 1);
            Color BlueLight = new Color(94 / 255d, 182 / 255d, 228d / 255d, 1);
            Color BlueLight1 = new Color(153 / 255d, 214 / 255d, 255 / 255d, 1);
            Color Red = new Color(224 / 255d, 0 / 255d, 52 / 255d, 1);
            Color Green = new Color(111 / 255d, 180 / 255d, 63 / 255d, 1);
            Color Yellow = new Color(238 / 255d, 175 / 255d, 0 / 255d, 1);
            Color Orange = new Color(245 / 255d, 126 / 255d, 32 / 255d, 1);
            Color Purple = new Color(156 / 255d, 19 / 255d, 187 / 255d, 1);
            Color GreyDark = new Color(97 / 255d, 99 / 255d, 101 / 255d, 1);
            Color Grey2 = new Color(148 / 255d, 148 / 255d, 148 / 255d, 1);
            Color Grey3 = new Color(187 / 255d, 188 / 255d, 190 / 255d, 1);
            Color GreyLight = new Color(226 / 255d, 226 / 255d, 226 / 255d, 1);
            Color Grey4 = new Color(243 / 255d, 243 / 255d, 243 / 255d, 1);
            Color ChatBlue = new Color(204 / 255d, 239 / 255d, 255 / 255d, 1);
            Color Transparent = new Color(128 / 255d, 128 / 255d, 128 / 255d, 192 / 255d);
            Color BackgroundGrey = new Color(246d / 255d, 246d / 255d, 246d / 255d);
            Color Black = new Color(0, 0, 0, 1);
            Color Grey5 = new Color(173 / 255d, 175 / 255d, 175 / 255d, 1);
            Color Grey6 = new Color(206 / 255d, 207 / 255d, 207 / 255d, 1);
            OnPlatform<string> SegoeUISemiboldFont = new OnPlatform<string> { Android = "SegoeBold.ttf#Segoe UI Semibold", iOS = "Segoe-UI-Semibold" };
            OnPlatform<string> SegoeUIRegularFont = new OnPlatform<string> { Android = "SegoeUI.ttf#Segoe UI", iOS = "Segoe-UI" };

            string imgAddFavorite = "AddFavorite.png";
            string imgFavoriteGray = "FavoriteGray.png";
            string imgFavoriteWhite = "FavoriteWhite.png";
            string imgFilter = "filter.png";
            string imgGreenCircle = "greenCircle.png";
            string imgRedCircle = "redCircle.png";
            string imgSort = "Sort.png";
            string imgYellowCircle = "yellowCircle.png";
            string imgSelectedCustomer = "SelectedCustomer.png";
            string imgSelectedAlarm = "SelectedAlarm.png";
            string imgUnselectedAlarm = "UnselectedAlarm.png";
            string imgUnselectedCustomer = "UnselectedCustomer.png";
            string imgActionbySAC = "ActionbySAC.png";
            string imgSnoozeGray = "SnoozeGray.png";
            string imgBrateroLogo = "BrateroLogo.png";
            string imgExit = "Exit.png";
            string imgSearch = "Search.png";
            string imgBell = "Bell.png";
            string imgProfile = "Profile.png";
            string imgBack = "back.png";
            string imgActionLog = "ActionLog.png";
            string imgActionLogWhite = "ActionLog_New.png";
            string imgChat = "Chat.png";
            string imgChatWhite = "Chat_New.png";
            string imgDetailView = "DetailView.png";
            string imgManaged = "Managed.png";
            string img24_7 = "TwentyFourBySeven.png";
            string imgClose = "Close.png";
            string imgAdd = "Add.png";
            string imgWhiteSelect = "WhiteSelect.png";
            string imgNotManaged = "NotManaged.png";
            string imgAttachment = "Attachment.png";
            string imgParameter = "Parameter.png";
            string imgExpand = "Expand.png";
            string imgRefresh = "Refresh.png";
            string imgAction = "Action.png";
            string imgCall = "Call.png";
            string imgEmail = "Email.png";
            string imgFeedback = "Feedback.png";
            string imgSnoozeBlue = "SnoozeBlue.png";
            string imgDownChevrone = "DownChevron.png";
            string imgCollapse = "Collapse.png";
            string imgPhotoGallery = "PhotoGallery.png";
            string imgMessageSend = "MessageSend.png";
            string imgReset = "Reset.png";
            string imgGraySelect = "GraySelect.png";
            string imgEmailSend = "Send.png";
            string imgConfigurator = "Configurator.png";
            string imgConfiguratorGray = "Configurator_New.png";
            string imgDiscard = "Discard.png";
            string imgAddSlave = "AddSlave.png";
            string imgDelete = "Delete.png";
            string imgDatePicker = "DatePicker.png";
            string imgUnchecked = "Status_open_black.png";
            string imgSearchIcon = "searchIcon.png";
            string imgUserVoice = "UserVoice.png";
            string imgRightArrow = "RightArrow.png";
            string imgEllipsis = "Ellipsistemporary.png";
            string imgAddEcoBlue = "Add_EcoBlue.png";
            string imgImpactHighblack = "Impact_high_black.png";
            string imgImpacthighEcoRed = "Impact_high_EcoRed.png";
            string imgImpactLowBlack = "Impact_low_black.png";
            string imgImpactLowEcoGold = "Impact_low_EcoGold.png";
            string imgImpactMediumBlack = "Impact_medium_black.png";
            string imgImpactMediumEcoOrange = "Impact_medium_EcoOrange.png";
            string imgImpactSafetyBlack = "Impact_safety_black.png";
            string imgImpactSafetyEcoRed = "Impact_safety_EcoRed.png";
            string imgInfoEcoBlue = "Info_EcoBlue.png";
            string imgStatusClosedBlack = "Status_closed_black.png";
            string imgStatusClosedEcoGreen = "Status_closed_EcoGreen.png";
            string imgStatusDeferredGray = "Status_deferred_gray.png";
            string imgStatusOpenBlack = "Status_open_black.png";
            string imgStatusOpenEcoRed = "Status_open_EcoRed.png";
            string imgSearchCustomer = "Search_Customer.png";
            string imgBlueReset = "BlueReset.png";
            string imgLandingBackground = "LandingBackground.jpg";
            string imgLandingBackgroundLandscape = "LandingBackgroundLandscape.jpg";
            string imgAddRecommendationWhite = "Add_recommendation_white.png";
            string imgMeasurementsWhite = "Measurements_white.png";
            string imgAddActionGray = "Add_action_gray.png";
            string imgSearchMagnifyingGlass = "Search_magnifying_glass.png";
            string imgDatePickerCalendar = "Date_picker_calendar.png";
            string imgAssetStatusRedHexagon = "Asset_status_red_hexagon.png";
            string imgAssetStatusGreyDiamond = "Asset_status_grey_diamond.png";
            string imgAssetStatusGreenCircle = "Asset_status_green_circle.png";
            string imgAssetStatusAmberSquare = "Asset_status_amber_square.png";
            string imgWhiteCoverUpBox = "White_cover_up_box.png";
            string imgSitesFactoryBlue = "Sites_factory_blue.png";
            string imgSitesFactoryGrey = "Sites_factory_grey.png";
            string imgAlarmClockGray = "AlarmClockGray.png";
            string imgAlarmClockGold = "AlarmClockGold.png";
            string imgAlarmClockGreen = "AlarmClockGreen.png";
            string imgAlarmClockRed = "AlarmClockRed.png";
            string imgSystemsGearSubgroupsGrey = "Systems_gear_subgroups_grey.png";
            string imgSearchMagnifyingGlassWhite = "Search_magnifying_glass_white.png";
            string imgPasswordGenerator = "PasswordGenerator.png";


            CustomerStatusConverter caCustomerStatusConverter = new CustomerStatusConverter();
            TabTextColorForConverter caTabTextColorForConverter = new TabTextColorForConverter();
            TabImageSetConverter caTabImageSetConverter = new TabImageSetConverter();
            AlarmCriticalityConverter caAlarmCriticalityConverter = new AlarmCriticalityConverter();
            ShowHideCountViewConverter caShowHideCountViewConverter = new ShowHideCountViewConverter();
            NegateBooleanConverter caNegateBooleanConverter = new NegateBooleanConverter();
            HighlightInvalidValueConverter caHighlightInvalidColor = new HighlightInvalidValueConverter();
            CustomButtonColorConverter caCustomButtonColorConverter = new CustomButtonColorConverter();
            DecimalConverter caDecimalConverter = new DecimalConverter();
            AssetColorConveter caAssetColorConveter = new AssetColorConveter();

            #region CustomControls
            ControlTemplate HeaderControlTemplate = new ControlTemplate(typeof(HeaderControl));

            ControlTemplate IOSHeaderControlTemplateAlarms = new ControlTemplate(typeof(IOSHeaderControlAlarms));

            ControlTemplate IOSHeaderControlTemplateCustomers = new ControlTemplate(typeof(IOSHeaderControlCustomers));

            ControlTemplate IOSHeaderControlTemplateSites = new ControlTemplate(typeof(IOSHeaderControlSites));

            ControlTemplate IOSHeaderControlTemplatePrograms = new ControlTemplate(typeof(IOSHeaderControlPrograms));

            ControlTemplate IOSHeaderControlTemplateControllers = new ControlTemplate(typeof(IOSHeaderControlControllers));

            ControlTemplate UserProfileHeaderControlTemplate = new ControlTemplate(typeof(UserProfileHeaderControl));
            #endregion

            Resources = new ResourceDictionary
            {
                { "PageBackgroundColor", PageBackgroundColor},
                { "White",  White },
                { "BlueDark1", BlueDark1 },
                { "BlueLight1", BlueLight1 },
                { "BlueLight", BlueLight},
                { "BlueDark",  BlueDark },                
                { "Red",  Red },
                { "Green", Green },
                { "Yellow",  Yellow },
                { "Orange", Orange},                
                { "Purple",  Purple},
                { "GreyDark",  GreyDark},
                { "Grey2",  Grey2},
                { "Grey3",  Grey3},
                { "GreyLight",  GreyLight},
                { "Grey4",  Grey4},
                {"ChatBlue",  ChatBlue},
                {"Transparent",  Transparent},
                {"BackgroundGrey",  BackgroundGrey},
                {"Black", Black},
                {"Grey5" ,  Grey5}, 
                {"Grey6" ,  Grey6},            
                { "SegoeUISemiboldFont", (string)SegoeUISemiboldFont },
                { "SegoeUIRegularFont", (string)SegoeUIRegularFont },
                { "imgAddFavorite", imgAddFavorite },
                { "imgFavoriteGray", imgFavoriteGray },
                { "imgFavoriteWhite", imgFavoriteWhite },
                { "imgFilter", imgFilter },
                { "imgGreenCircle", imgGreenCircle },
                { "imgRedCircle", imgRedCircle },
                { "imgSort", imgSort },
                { "imgYellowCircle", imgYellowCircle },
                { "imgSelectedCustomer", imgSelectedCustomer },
                { "imgSelectedAlarm", imgSelectedAlarm },
                { "imgUnselectedAlarm", imgUnselectedAlarm },
                { "imgUnselectedCustomer", imgUnselectedCustomer },
                { "imgActionbySAC", imgActionbySAC },
                { "imgSnoozeGray", imgSnoozeGray },
                { "imgBrateroLogo", imgBrateroLogo },
                { "imgExit", imgExit },
                { "imgSearch", imgSearch },
                { "imgBell", imgBell },
                { "imgProfile", imgProfile },
                { "imgBack", imgBack },
                { "imgActionLog",imgActionLog },
                { "imgActionLogWhite", imgActionLogWhite },
                { "imgChat",imgChat },
                { "imgChatWhite",imgChatWhite},
                { "imgDetailView",imgDetailView},
                { "imgManaged", imgManaged },
                { "img24_7", img24_7},
                { "imgClose",imgClose },
                { "imgAdd",imgAdd},
                { "imgWhiteSelect", imgWhiteSelect},
                { "imgNotManaged", imgNotManaged },
                { "imgAttachment",imgAttachment },
                { "imgParameter",imgParameter },
                { "imgExpand", imgExpand },
                { "imgRefresh", imgRefresh },
                { "imgAction", imgAction},
                { "imgCall", imgCall },
                { "imgEmail",imgEmail },
                { "imgFeedback",imgFeedback },
                { "imgSnoozeBlue",imgSnoozeBlue },
                { "imgDownChevrone", imgDownChevrone },
                { "imgCollapse", imgCollapse },
                { "imgPhotoGallery", imgPhotoGallery },
                { "imgMessageSend",imgMessageSend },
                { "imgReset",imgReset },
                { "imgGraySelect", imgGraySelect},
                { "imgEmailSend",imgEmailSend },
                { "imgConfigurator",imgConfigurator },
                { "imgConfiguratorGray",imgConfiguratorGray},
                { "imgDiscard", imgDiscard},
                { "imgAddSlave", imgAddSlave},
                { "imgDelete", imgDelete },
                { "imgDatePicker", imgDatePicker },
                { "imgUnchecked", imgUnchecked},
                { "imgSearchIcon", imgSearchIcon},
                { "imgUserVoice", imgUserVoice},
                { "imgRightArrow", imgRightArrow},
                { "imgEllipsis", imgEllipsis},
                { "imgAddEcoBlue", imgAddEcoBlue},
                { "imgImpactHighblack", imgImpactHighblack},
                { "imgImpacthighEcoRed", imgImpacthighEcoRed},
                { "imgImpactLowBlack", imgImpactLowBlack},
                { "imgImpactLowEcoGold", imgImpactLowEcoGold},
                { "imgImpactMediumBlack", imgImpactMediumBlack},
                { "imgImpactMediumEcoOrange", imgImpactMediumEcoOrange},
                { "imgImpactSafetyBlack", imgImpactSafetyBlack},
                { "imgImpactSafetyEcoRed", imgImpactSafetyEcoRed},
                { "imgInfoEcoBlue", imgInfoEcoBlue},
                { "imgStatusClosedBlack", imgStatusClosedBlack},
                { "imgStatusClosedEcoGreen", imgStatusClosedEcoGreen},
                { "imgStatusDeferredGray", imgStatusDeferredGray},
                { "imgStatusOpenBlack", imgStatusOpenBlack},
                { "imgStatusOpenEcoRed", imgStatusOpenEcoRed},
                { "imgSearchCustomer", imgSearchCustomer },
                { "imgBlueReset", imgBlueReset },
                { "imgLandingBackground", imgLandingBackground },
                { "imgLandingBackgroundLandscape", imgLandingBackgroundLandscape },
                { "imgAddRecommendationWhite", imgAddRecommendationWhite },
                { "imgMeasurementsWhite", imgMeasurementsWhite },
                { "imgAddActionGray", imgAddActionGray },
                { "imgSearchMagnifyingGlass", imgSearchMagnifyingGlass},
                { "imgDatePickerCalendar", imgDatePickerCalendar},
                { "imgAssetStatusRedHexagon",imgAssetStatusRedHexagon},
                { "imgAssetStatusGreyDiamond",imgAssetStatusGreyDiamond},
                { "imgAssetStatusGreenCircle",imgAssetStatusGreenCircle},
                { "imgAssetStatusAmberSquare",imgAssetStatusAmberSquare},
                { "imgWhiteCoverUpBox", imgWhiteCoverUpBox},
                { "imgSitesFactoryBlue", imgSitesFactoryBlue},
                { "imgSitesFactoryGrey", imgSitesFactoryGrey},
                { "imgAlarmClockGray",imgAlarmClockGray },
                { "imgAlarmClockGold",imgAlarmClockGold },
                { "imgAlarmClockGreen",imgAlarmClockGreen },
                { "imgAlarmClockRed",imgAlarmClockRed },
                { "imgSystemsGearSubgroupsGrey", imgSystemsGearSubgroupsGrey},
                { "imgSearchMagnifyingGlassWhite", imgSearchMagnifyingGlassWhite},
                { "imgPasswordGenerator", imgPasswordGenerator},
                { "caCustomerStatusConverter", caCustomerStatusConverter },
				{ "caTabTextColorForConverter", caTabTextColorForConverter },
                { "caTabImageSetConverter", caTabImageSetConverter },
                { "caAlarmCriticalityConverter", caAlarmCriticalityConverter },
                { "caShowHideCountViewConverter", caShowHideCountViewConverter },
                { "caNegateBooleanConverter", caNegateBooleanConverter },
                {  "caHighlightInvalidColor", caHighlightInvalidColor},
                { "caCustomButtonColorConverter", caCustomButtonColorConverter },
                { "caDecimalConverter", caDecimalConverter},
                { "caAssetColorConveter", caAssetColorConveter},
                { "HeaderControlTemplate", HeaderControlTemplate },
                { "IOSHeaderControlTemplateAlarms", IOSHeaderControlTemplateAlarms },
                { "IOSHeaderControlTemplateCustomers", IOSHeaderControlTemplateCustomers},
                { "IOSHeaderControlTemplateSites",IOSHeaderControlTemplateSites },
                { "IOSHeaderControlTemplatePrograms",IOSHeaderControlTemplatePrograms },
                { "IOSHeaderControlTemplateControllers",IOSHeaderControlTemplateControllers},
                { "UserProfileHeaderControlTemplate", UserProfileHeaderControlTemplate}
            };
        }
    }
}
