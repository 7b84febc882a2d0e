/*
 * Gives names to the integer values used by the SBIL bridge: log levels, bit-flag sets for player
 * types, input capabilities, video standards and device events, and plain lists of product ids,
 * event codes, property ids, status contexts, operations and error codes. The types carry no state
 * and no methods. Most members set their value explicitly, so the number, not the declaration
 * order, is what counts. Members without a value count up by one from the member before them, so
 * inserting a member inside such a run renumbers the members that follow it.
 */
using System;

namespace RendaVio.SBILBridge.Defs
{
    /// <summary>
    /// Values run 0 to 3 with no gaps, so casting any int in that range gives a named level and any
    /// other int gives an unnamed value that prints as a number.
    /// </summary>
    public enum LogLevel
    {
        Disable = 0,
        Error = 1,
        Warning = 2,
        Trace = 3
    };

    /// <summary>
    /// A [Flags] set built from nibble-wide groups: Europe fills bits 20-23, Us fills bits 28-31
    /// and SModem is the single bit 0. Members combine with bitwise OR, e.g. SbilPlayerEurope |
    /// SbilPlayerSModem = 0x00F00001. SbilPlayerAll is -1 with every bit set, so it contains each
    /// other member.
    /// </summary>
    [Flags]
    public enum SBILPlayerType
    {
        SbilPlayerEurope = (15 << 20), // 0x00F00000
        /// <summary>
        /// 15 &lt;&lt; 28 puts a 1 in the sign bit, so this member is negative as an int
        /// (-268435456). C# does not check shifts for overflow, so this compiles without unchecked.
        /// </summary>
        SbilPlayerUs = (15 << 28), // 0xF0000000
        SbilPlayerSModem = (1 << 0), // 0x1 
        SbilPlayerAll = -1 // 0xFFFFFFFF    
    }

    /// <summary>
    /// Product ids are not contiguous: 0 to 8, then 11, 13 and 1792, with Invalid at -1 and DevOnly
    /// below it. Declaring them out of numeric order does no harm because each value is explicit.
    /// The enum has no [Flags], so members are separate ids and not bits to combine.
    /// </summary>
    public enum SBILProductId
    {
        /// <summary>
        /// -16777216 is the signed int form of 0xFF000000, the top byte set, which makes it the
        /// lowest value in the enum.
        /// </summary>
        SbilProductIdDevOnly = -16777216, // 0xFF000000
        SbilProductMorpheus = 11,
        SbilProductIdIris = 13,
        SbilProductIdProjector = 1792,
        SbilProductIdProHd = 8,
        SbilProductIdSolo = 7,
        SbilProductIdSModem = 6,
        SbilProductId16 = 5,
        SbilProductIdTuner = 4,
        SbilProductIdAv = 3,
        SbilProductId15 = 2,
        SbilProductIdPro = 1,
        SbilProductIdClassic = 0,
        SbilProductIdInvalid = -1
    };

    /// <summary>
    /// Two bit groups: a composite byte in bits 16-23, which SbilInputFlagCompAny covers, and
    /// capability bits in the low byte. Members combine with OR. For example, a configured input
    /// with composite and S-Video support reads 0x00040000 | 0x00080000 | 0x1 = 0x000C0001.
    /// </summary>
    [Flags]
    public enum SBILInputFlag
    {
        /// <summary>
        /// This is a mask, not a single capability. (flags &amp; SbilInputFlagCompAny) != 0 is true
        /// when any of the four type bits below is set. The mask also spans bits 16 and 21-23,
        /// which have no member here.
        /// </summary>
        SbilInputFlagCompAny		= 0x00FF0000,	//any available composite input
        SbilInputFlagCompComponent	= 0x00100000,	//supports component type input
        SbilInputFlagCompSVideo		= 0x00080000,	//supports svideo composite type input
        SbilInputFlagCompComposite	= 0x00040000,	//supports composite type input
        SbilInputFlagCompCoaxial	= 0x00020000,	//supports coaxial type input
        SbilInputFlagChannelScanext	= 0x00000080,	//supports scanning only current input
        SbilInputFlagChannelTune	= 0x00000040,	//supports current ch tune IR commands
        SbilInputFlagChannelList	= 0x00000020,	//supports channel selection with number
        SbilInputFlagInternalTuner	= 0x00000010,	//input supports internal tuner
        SbilInputFlagIrChannels		= 0x00000004,	//input has ability to generate IR codes for ch0-ch9
        SbilInputFlagExternalBox	= 0x00000002,	//input supports external box
        SbilInputFlagConfigured		= 0x00000001	//input is configured by sbcontrol API
    };

    /// <summary>
    /// Values 0 to 8 are implicit and follow declaration order, ending at SbilInputDevCableBox = 8,
    /// so a member inserted above it renumbers everything after it. The tuner group restarts at 20
    /// and counts up to SbilInputDevAnalogDigitalCable = 25. Values 9 to 19 have no name.
    /// </summary>
    public enum SBILInputDeviceCategory
    {
        //invalid device category
        SbilInputDevUnconfigured = 0,
        //standard/uncategorized device
        SbilInputDevOther,
        //satellite box
        SbilInputDevSatellite,
        //vcr device
        SbilInputDevVcr,
        //pvr device
        SbilInputDevPvr,
        //DVD+player, has IR channel number support
        SbilInputDevDvdp,
        //DVD+recorder
        SbilInputDevDvdr,
        //standard CD player
        SbilInputDevCd,
        //cableco supplied set top box
        SbilInputDevCableBox,
        //basic digital/analog Cable-type tuner (QAM/ 64)
        SbilInputDevBasicCable = 20,
        //analog antenna tuner
        SbilInputDevAnalogAnt,
        //digital antenna tuner with ATSC/NTSC input
        SbilInputDevDigitalAnt,
        //digital cable tuner with ATSC/NTSC input
        SbilInputDevDigitalCable,
        // antenna tuner wth ATSC/NTSC input and Analog link to STB
        SbilInputDevAnalogDigitalAnt,
        //cable tuner with ATSC/NTSC input and Analog link to STB
        SbilInputDevAnalogDigitalCable
    };

    /// <summary>
    /// The standard is stored in the top nibble, with one bit per standard. Read it with value
    /// &amp; SbilInputVideoStdMask; for example, 0x20000007 &amp; 0xF0000000 gives 0x20000000,
    /// which is Pal. None is 0, so HasFlag(SbilInputVideoStdNone) is true for every value. To test
    /// for no standard, compare the masked result with 0.
    /// </summary>
    [Flags]
    public enum SBILInputVideoStd
    {
        /// <summary>
        /// Like the Us player type, 15 &lt;&lt; 28 sets the sign bit, so this mask is negative when
        /// read as an int.
        /// </summary>
        SbilInputVideoStdMask  = (15 << 28), // 0xF0000000
        SbilInputVideoStdSecam = (1 << 30),  // 0x40000000
        SbilInputVideoStdPal   = (1 << 29),  // 0x20000000
        SbilInputVideoStdNtsc  = (1 << 28),  // 0x10000000
        SbilInputVideoStdNone  = (0 << 28)
    };

    /// <summary>
    /// The values 0 to 4 are dense, and SbilInputTypeNA = 0 is also what an unset field of this
    /// type holds.
    /// </summary>
    public enum SBILInputType
    {
        SbilInputTypeNA = 0,
        SbilInputTypeCoaxial = 1,
        SbilInputTypeComposite = 2,
        SbilInputTypeSVideo = 3,
        SbilInputTypeComponent = 4
    };

    /// <summary>
    /// Firmware status events use 1000 and above. Controller events stay at 32 or below, with
    /// unnamed gaps at 7-9, 19 and 25-31. Every value is explicit, so the descending source order
    /// can change without changing any number.
    /// </summary>
    public enum SBILEventCode
    {
        // firmware status events
        SbilEventFwVideoLockAbsent	= 1009,
        SbilEventFwVideoLockPresent	= 1008,
        SbilEventFwStrmStop			= 1006,
        /// <summary>
        /// This marks the start of the firmware range. A code of 1000 or more can be told apart
        /// from every controller code here by that test alone, whether or not it has its own
        /// member.
        /// </summary>
        SbilEventFwEventBase		= 1000,
        // sbcontroler events
        SbilEventTunerPrescan			= 32,
        SbilEventInputAudioTrack		= 24,
        SbilEventInputChannelChanged	= 23,
        SbilEventInputCfgSaved			= 22,
        SbilEventInputCfgLoaded		= 21,
        SbilEventInputChanged			= 20,
        SbilEventStreamCtrlModeOff		= 18,
        SbilEventStreamCtrlModeOn		= 17,
        SbilEventStreamRestarting		= 16,
        SbilEventStreamFlushing		= 15,
        SbilEventStreamTransfer		= 14,
        SbilEventStreamStopped			= 13,
        SbilEventStreamStopping		= 12,
        SbilEventStreamStarting		= 11,
        SbilEventStreamStarted			= 10,
        SbilEventDeviceConnect			= 6,
        SbilEventDeviceClosed			= 5,
        SbilEventDeviceClosing			= 4,
        SbilEventDeviceOpening			= 3,
        SbilEventDeviceOpen			= 2,
        SbilEventError					= 1,
        SbilEventNone					= 0
    };

    /// <summary>
    /// The two bits are independent, so SbilDeviceEventStatus | SbilDeviceEventQueue is 3 and holds
    /// both.
    /// </summary>
    [Flags]
    public enum SBILDeviceEventFlags
    {
        SbilDeviceEventStatus = 1<<0,
        SbilDeviceEventQueue  = 1<<1
    };

    /// <summary>
    /// Property ids are grouped by range, not by declaration order: 10-21 common, 100-123
    /// device-wide, SRS info and discovery, 203-265 device, 300-352 stored config and account,
    /// 400-462 input, 500-510 proxy, 600-612 firmware, 900-935 caps, 1000-1008 event, 2000-2084
    /// stream, 2503-2566 render, 2600-2653 statistics, 3000-3015 encoding, 5000-5201 parameters,
    /// 6001-6003 relay, and 10000. C# accepts duplicate enum values silently, and ToString then
    /// shows only one of the names, so a new member needs an unused number.
    /// </summary>
    public enum SBILProperty
    {
        SbilPropSbcfgVideoSettingControl        = 340,
        SbilPropSbcfgAudioVolumeControl         = 339,
        SbilPropSbcfgDevCapsComboScan           = 338,
        SbilPropSbcfgDevCapsAtsc                = 336,
        SbilPropDevCompatibleMask               = 335,
        SbilPropSbcfgDevCapsCns                 = 334,
        SbilPropDevCapsTimebomb                 = 333,
        SbilPropSbcfgDevCapsWan                 = 332,
        SbilPropSbcfgDevCapsLan                 = 331,
        SbilPropSbcfgDevCapsDvbt                = 330,
        SbilPropSbcfgSrsPingPeriod              = 325,
        SbilPropSbcfgSrsPingBack                = 324,
        SbilPropSbcfgSrsRegPeriod               = 323,
        SbilPropSbcfgSrsRegBox                  = 322,
        SbilPropSbcfgSrsAddress                 = 321,
        SbilPropSbcfgSrsPort                    = 320,
        SbilPropSbcfgLanMtu                     = 319,
        SbilPropSbcfgWanAccess                  = 318,
        SbilPropSbcfgWanConfig                  = 317,
        SbilPropSbcfgRouterUrl                  = 316,
        SbilPropSbcfgRouterPort                 = 315,
        SbilPropSbcfgRouterIp                   = 314,
        SbilPropSbcfgLanFailed                  = 313,
        SbilPropSbcfgLanPort                    = 312,
        SbilPropSbcfgLanGateway                 = 311,
        SbilPropSbcfgLanMask                    = 310,
        SbilPropSbcfgLanAddr                    = 309,
        SbilPropSbcfgLanIpType                  = 308,
        SbilPropSbcfgDeviceName                 = 307,
        SbilPropSbcfgFwDate                     = 306,
        SbilPropSbcfgIrVer                      = 305,
        SbilPropSbcfgHwVer                      = 304,
        SbilPropSbcfgFwVer                      = 303,
        SbilPropSbcfgProductId                  = 302,
        SbilPropSbcfgMac                        = 301,
        SbilPropSbcfgFinderId                   = 300,
        SbilPropSbaccountPassword               = 352,
        SbilPropSbaccountDesc                   = 351,
        SbilPropSbaccountName                   = 350,
        /* GET/RET property ***/
        SbilWioNielsenCount                     = 2653,
        SbilWioNielsenLevel                     = 2652,
        SbilWioNielsenTimeStamp                 = 2651,
        SbilWioNielsenCallSign                  = 2650,
        SbilStatXdsCaptionServices              = 2642,
        SbilStatXdsAudioServices                = 2641,
        SbilStatXdsDescription                  = 2640,
        SbilStatXdsTimezone                     = 2639,
        SbilStatXdsTime                         = 2638,
        SbilStatXdsTsid                         = 2637,
        SbilStatXdsCall                         = 2636,
        SbilStatXdsNetwork                      = 2635,
        SbilStatXdsRating                       = 2634,
        SbilStatXdsProgramType                  = 2633,
        SbilStatXdsProgramName                  = 2632,
        SbilStatXdsLengthInShow                 = 2631,
        SbilStatXdsProgramId                    = 2630,
        SbilStatAudioBits                       = 2623,
        SbilStatAudioChannels                   = 2622,
        /// <summary>
        /// This member is declared between 2622 and 2620 but has the value 2626. In value order the
        /// audio statistics are bitrate 2620, channels 2622, bits 2623 and sampling rate 2626, and
        /// 2621, 2624 and 2625 have no name.
        /// </summary>
        SbilStatAudioSamplingRate               = 2626,
        SbilStatAudioBitrate                    = 2620,
        SbilStatRenderPlayspeed                 = 2614,
        SbilStatStreamBufferSize                = 2613,
        SbilStatStreamBufferUsed                = 2612,
        SbilStatRenderChargeLevel               = 2611,
        SbilStatRenderPrecharged                = 2610,
        SbilStatVideoHeight                     = 2609,
        SbilStatVideoWidth                      = 2608,
        SbilStatVideoKeyframeInt                = 2607,
        SbilStatVideoBitrate                    = 2606,
        SbilStatVideoFramesDropped              = 2605,
        SbilStatVideoRenderFps                  = 2604,
        SbilStatVideoStreamFps                  = 2603,
        SbilStatStreamPresentation              = 2602,
        SbilStatStreamBitrate                   = 2601,
        SbilStatStreamPacketRx                  = 2600,
        SbilPropSrsWowSpeakerSize               = 2566,
        SbilPropSrsWowMode                      = 2565,
        SbilPropRenderClipPath                  = 2564,
        SbilPropRenderClosedCaption             = 2563,
        SbilPropRenderGraphState                = 2562,
        SbilPropRenderCropBottom                = 2525,
        SbilPropRenderCropTop                   = 2524,
        SbilPropRenderCropRight                 = 2523,
        SbilPropRenderCropLeft                  = 2522,
        SbilPropRenderLive                      = 2521,
        SbilPropRenderStrInuseAudio             = 2520,
        SbilPropRenderStrInuseVideo             = 2519,
        SbilPropRenderCropBorder                = 2518,
        SbilPropRenderMacrovision               = 2517,
        SbilPropRenderAspectRatio               = 2516,
        SbilPropRenderLines                     = 2515,
        SbilPropRenderSmoothing                 = 2514,
        SbilPropRenderVrInuse                   = 2512,
        SbilPropRenderVrIdeal                   = 2511,
        SbilPropRenderFaststart                 = 2510,
        SbilPropRenderRcRange                   = 2509,
        SbilPropRenderRcRate                    = 2508,
        SbilPropRenderRcAuto                    = 2507,
        SbilPropRenderRc                        = 2506,
        SbilPropRenderPrecharge                 = 2505,
        SbilPropRenderVolume                    = 2504,
        SbilPropRenderMute                      = 2503,
        /// <summary>
        /// The Kf block (2530-2534) is declared after the render members but falls numerically
        /// between render crop at 2525 and the graph state at 2562.
        /// </summary>
        SbilPropKfVideoPresent                  = 2534,
        SbilPropKfChannelNum                    = 2533,
        SbilPropKfMacrovision                   = 2532,
        SbilPropKfAspect                        = 2531,
        SbilPropKfVideoLock                     = 2530,
        /* subdevice property ***/
        SbilSmsbPropBufferDuration              = 2084,
        SbilSmsbPropTempDirectory               = 2083,
        SbilSmsbPropDuration                    = 2082,
        SbilSmsbPropFileCount                   = 2081,
        SbilPropStreamBufferFlush               = 2004,
        SbilPropStreamStrIdealAudio             = 2003,
        SbilPropStreamStrIdealVideo             = 2002,
        SbilPropStreamControlMode               = 2001,
        SbilPropStreamState                     = 2000,
        SbilPropEventError                      = 1001,
        SbilPropEventId                         = 1000,
        SbilPropCapsAudioBrMax                  = 935,
        SbilPropCapsAudioBrMin                  = 930,
        SbilPropCapsVideoFpsMax                 = 925,
        SbilPropCapsVideoFpsMin                 = 920,
        SbilPropCapsVideoBrMax                  = 915,
        SbilPropCapsVideoBrMin                  = 910,
        SbilPropCapsFlags                       = 900,
        SbilPropFrmwareHash                     = 612,
        SbilPropFrmwareCrc                      = 611,
        SbilPropFrmwareIndicator                = 610,
        SbilPropFirmwareProductId               = 608,
        SbilPropFirmwareData                    = 607,
        SbilPropFirmwareDate                    = 606,
        /* firmware parameters ***/
        SbilPropFirmwareFlags                   = 605,
        SbilPropFirmwareType                    = 604,
        SbilPropFirmwareVerBuild                = 603,
        SbilPropFirmwareVerMinor                = 602,
        SbilPropFirmwareVerMajor                = 601,
        SbilPropFirmwareDataSize                = 600,
        SbilPropProxyTestUrl                    = 510,
        SbilPropProxyPassword                   = 509,
        SbilPropProxyUserid                     = 508,
        SbilPropProxyPort                       = 507,
        SbilPropProxyAddress                    = 506,
        SbilPropProxyType                       = 505,
        SbilPropProxyScript                     = 504,
        SbilPropProxyUseScript                  = 503,
        SbilPropProxyAutoDetect                 = 502,
        SbilPropProxyUseIe                      = 501,
        SbilPropProxySettings                   = 500,
        /* input only property ****/
        SbilPropScanLastChStr                   = 462,
        SbilPropScanClear                       = 461,
        SbilPropScanScrambled                   = 460,
        SbilPropInputSetAudiotrack              = 451,
        SbilPropInputEpgWioEnabled              = 450,
        /* input common property ***/
        SbilPropInputAudioPort                  = 443,
        SbilPropInputRemoteIndex                = 442,
        SbilPropInputCrop                       = 441,
        SbilPropInputAspect                     = 440,
        SbilPropInputLastCh                     = 439,
        SbilPropInputLineupId                   = 438,
        SbilPropInputModel                      = 437,
        SbilPropInputZipcode                    = 436,
        SbilPropInputVolumeRight                = 435,
        SbilPropInputVolumeLeft                 = 434,
        SbilPropInputHue                        = 433,
        SbilPropInputSaturation                 = 432,
        SbilPropInputContrast                   = 431,
        SbilPropInputBrightness                 = 430,
        SbilPropInputDevId                      = 424,
        SbilPropInputDevFlags                   = 423,
        SbilPropInputDevIrcode                  = 422,
        SbilPropInputDevBrand                   = 421,
        SbilPropInputDevType                    = 420,
        /* input IR property ***/
        SbilPropInputCurChannelStr              = 412,
        SbilPropInputNumChannels                = 411,
        SbilPropInputIrKeyCodes                 = 410,
        SbilPropInputIrKeyCount                 = 409,
        SbilPropInputIrKeyDelay                 = 408,
        SbilPropInputIrChEnter                  = 407,
        SbilPropInputIrChDigits                 = 406,
        SbilPropInputCountry                    = 404,
        SbilPropInputVideostd                   = 403,
        SbilPropInputIsCurrent                  = 402,
        SbilPropInputType                       = 401,
        SbilPropInputDevice                     = 400,
        /* event only property ***/
        SbilPropEventScanType                   = 1008,
        SbilPropEventCurChannelStr              = 1007,
        SbilPropEventInputIndex                 = 1006,
        SbilPropEventAddrSource                 = 1005,
        SbilPropEventTotalChannels              = 1004,
        SbilPropEventCloseReason                = 1002,
        /* SrsResolveEx property ***/
        SbilPropSrsInfoNextPing                 = 115,
        SbilPropSrsInfoPingPeriod               = 114,
        SbilPropSrsInfoPing                     = 113,
        SbilPropSrsInfoNumUpdates               = 112,
        SbilPropSrsInfoLastUpdate               = 111,
        SbilPropSrsInfoRegister                 = 110,
        /* LanDiscoveries ***/
        SbilPropDiscoveryProductId              = 123,
        SbilPropDiscoveryInterface              = 122,
        SbilPropDiscoveryTime                   = 121,
        SbilPropDiscoveryState                  = 120,
        // device-wide setting
        SbilPropPlayerType                      = 104,
        // device-wide setting
        SbilPropTimeoutLanDiscovery             = 103,
        // device-wide setting
        SbilPropTimeoutSrsQuery                 = 102,
        // device-wide setting
        SbilPropFinderPortHttp                  = 101,
        // device-wide setting
        SbilPropFinderAddress                   = 100,
        /* common properies ***/
        SbilPropFinderId                        = 21,
        SbilPropObjectId                        = 20,
        SbilPropNeedSave                        = 11,
        SbilPropModified                        = 10,
        /// <summary>
        /// This is the only negative member, so it cannot collide with any property id listed here.
        /// </summary>
        Undefined                               = -1,
        SbilPropDeviceStrmSessionId             = 232,
        SbilPropDeviceSocketTypeInt             = 230,
        SbilPropDeviceSocketType                = 229,
        SbilPropDeviceConnectCaps               = 231,
        SbilPropDeviceDemodulator               = 265,
        SbilPropDeviceAccountLast               = 264,
        /// <summary>
        /// Each Base and Last pair brackets a block: input 250-259 (ten values) and account 260-264
        /// (five values). No other member falls inside either block, and SbilPropDeviceDemodulator
        /// at 265 sits just past the account block.
        /// </summary>
        SbilPropDeviceAccountBase               = 260,
        SbilPropDeviceInputLast                 = 259,
        SbilPropDeviceInputBase                 = 250,
        SbilPropDeviceCurrentInput              = 228,
        SbilPropDeviceNumInputs                 = 227,
        SbilPropDeviceConnQuality               = 226,
        SbilPropDeviceConnStatus                = 225,
        SbilPropDeviceStatus                    = 224,
        /* device proeprty ***/
        SbilPropDevicePingPeriod                = 220,
        SbilPropDeviceSessionFlags              = 223,
        SbilPropDeviceSessionId                 = 222,
        SbilPropDeviceDiscovery                 = 221,
        SbilPropDevicePort                      = 204,
        SbilPropDeviceAddress                   = 203,
        SbilPropDeviceName                      = 205,
        SbilPropDeviceConnectPort               = 208,
        SbilPropDeviceConnectAddr               = 207,
        SbilPropDeviceConnectById               = 209,
        SbilPropDeviceLocateMethod              = 210,
        SbilPropDeviceLastAddr                  = 211,
        SbilPropDeviceLastPort                  = 212,
        SbilPropDeviceUserName                  = 213,
        SbilPropDeviceUserPwd                   = 214,
        SbilPropDeviceIsLocal                   = 215,
        SbilPropDeviceSocket                    = 216,
        SbilPropDevDescription                  = 10000,
        SbilPropRelayServerUsage                = 6003,
        SbilPropRelayServerUrl                  = 6002,
        SbilPropUseSNATT                        = 6001,
        /// <summary>
        /// Parameter ids run 5000 to 5010, then jump to 5200 and 5201 for proxy and connection.
        /// </summary>
        SbilParamConnection                     = 5201,
        SbilParamProxy                          = 5200,
        SbilParamOffset                         = 5010,
        SbilParamCurrent                        = 5009,
        SbilParamTotal                          = 5008,
        SbilParamDescription                    = 5007,
        SbilParamPort                           = 5006,
        SbilParamIp                             = 5005,
        SbilParamAddress                        = 5004,
        SbilParamResponse                       = 5003,
        SbilParamCode                           = 5002,
        SbilParamId                             = 5001,
        SbilParamType                           = 5000,
        SbilPropEncodeHiresWan                  = 3015,
        SbilPropEncodeHiresLan                  = 3014,
        SbilPropEncodePrefilter                 = 3013,
        SbilPropEncodeSmoothness                = 3012,
        SbilPropEncodeAudioBitrate              = 3011,
        SbilPropEncodeVideoBitrate              = 3010,
        SbilPropEncodeAudioType                 = 3009,
        SbilPropEncodeAudioOnly                 = 3008,
        SbilPropEncodeResolutionManual          = 3007,
        SbilPropEncodeResolutionWAN             = 3006,
        SbilPropEncodeResolution                = 3005,
        SbilPropEncodeIFrameInt                 = 3004,
        SbilPropEncodeFrameRate                 = 3003,
        SbilPropEncodeProfile                   = 3002,
        SbilPropEncodeFixed                     = 3001,
        /// <summary>
        /// Encoding ids count up from this base at 3000, and the members fill 3001 to 3015 with no
        /// gaps.
        /// </summary>
        SbilPropEncodeBase                      = 3000
    };

    /// <summary>
    /// The implicit values run 0 to 3, so Stereo is what an unset field of this type holds.
    /// </summary>
    public enum SBILAudioType
    {
        SbilAudioTypeStereo,
        SbilAudioTypeLeft,
        SbilAudioTypeRight,
        SbilAudioTypeMono
    };

    /// <summary>
    /// Auto = 512 sits far above the size codes. The standard sizes use 1 to 11 and the HD sizes 12
    /// to 16, so a value from 12 through 16 is always one of the HD members. 0 has no name.
    /// </summary>
    public enum SBILVideoResolution
    {
        SbilVideoResolutionAuto = 512,
        SbilVideoHD1280x720 = 12,
        SbilVideoHD1440x544 = 13,
        SbilVideoHD1680x544 = 14,
        SbilVideoHD1920x544 = 15,
        SbilVideoHD1920x1080 = 16,
        SbilVideo320x240 = 1,
        SbilVideo160x120 = 2,
        SbilVideo352x240 = 3,
        SbilVideo176x120 = 4,
        SbilVideo640x480 = 5,
        SbilVideo640x240 = 6,
        SbilVideo320x480 = 7,
        SbilVideo128x096 = 8,
        SbilVideo224x176 = 9,
        SbilVideo448x240 = 10,
        SbilVideo256x192 = 11
    };

    /// <summary>
    /// Auto = 0 is the value of an unset field. The comma after the last member is allowed by C#
    /// and changes nothing.
    /// </summary>
    public enum SBILEncodeType
    {
        SbilEncodeTypeAuto = 0,
        SbilEncodeTypeManual = 1,
        SbilEncodeTypeSemi = 2,
    };

    /// <summary>
    /// Direct is 0, so an unset proxy type reads as direct. The other four run 1 to 4.
    /// </summary>
    public enum SBILProxyType
    {
        SbilProxyDirect = 0,
        SbilProxyHttps = 1,
        SbilProxySocks = 2,
        SbilProxySocks4 = 3,
        SbilProxyHttp = 4
    };

    /// <summary>
    /// Tv and Music take 0 and 1 implicitly, while None is set to 3. As a result 2 has no name and
    /// prints as a number if cast.
    /// </summary>
    public enum SBILSrsWowType
    {
        SbilSrsWowTv,
        SbilSrsWowMusic,
        SbilSrsWowNone = 3
    };

    public enum SBILSrsWowSpeaker
    {
        SbilSrsWowSpeakerSmall,
        SbilSrsWowSpeakerMedium,
        SbilSrsWowSpeakerLarge
    };

    /// <summary>
    /// The implicit values run 0 to 3 in declaration order, so the numeric value rises from
    /// Standard to Best.
    /// </summary>
    public enum SBILLanQuality
    {
        SbilLanQualityStandard,
        SbilLanQualityGood,
        SbilLanQualityBetter,
        SbilLanQualityBest
    };

    /// <summary>
    /// The implicit values run 0 to 6 in declaration order, so inserting a profile renumbers every
    /// profile after it.
    /// </summary>
    public enum SBILLebowskiProfileType
    {
        SbilLbskProfileControl,
        SbilLbskProfileGeneric,
        SbilLbskProfileSport,
        SbilLbskProfileDrama,
        SbilLbskProfileNews,
        SbilLbskProfileMusic,
        SbilLbskProfileSitcom
    };

    /// <summary>
    /// The implicit values run 0 to 3, with Legacy as the value of an unset field.
    /// </summary>
    public enum SBILVideoRenderer
    {
        SbilVideoRendererLegacy,
        SbilVideoRendererVRM7,
        SbilVideoRendererVRM9,
        SbilVideoRendererApplication
    };

    /// <summary>
    /// Int is already the default underlying type. The values 0 to 2 follow declaration order, so
    /// Stopped is what an unset field holds.
    /// </summary>
    public enum SBILGraphState : int
    {
        SbilGraphStateStopped,
        SbilGraphStateRunning,
        SbilGraphStatePaused
    };

    /// <summary>
    /// The four states run 0 to 3 in declaration order, so an unset field reads as Disconnected.
    /// </summary>
    public enum SBILDeviceStatus : int
    {
        SbilDeviceStatusDisconnected,
        SbilDeviceStatusConnecting,
        SbilDeviceStatusConnected,
        SbilDeviceStatusDisconnecting
    };

    /// <summary>
    /// Implicit members count up from the last explicit value: Connect 1 to Wpad 4, ConnectHost 11
    /// and HttpGet 12, SbClose 21 through SbChangeInput 30, and SbSrsResolve 41 through
    /// SbProjectorListen 52. Inserting a member inside a run shifts every later member of that run.
    /// </summary>
    public enum SBILStatusCode : int
    {
        SbilCtxNone = 0,
        SbilCtxConnect,
        SbilCtxProxyGetSettings,
        SbilCtxProxyRunScript,
        SbilCtxProxyWpad,
        SbilCtxResolveHost = 10,
        SbilCtxConnectHost,
        SbilCtxHttpGet,
        SbilCtxSbOpen = 20,
        SbilCtxSbClose,
        SbilCtxSbGetConfig,
        SbilCtxSbSetConfig,
        SbilCtxSbLoadInputConfig,
        SbilCtxSbSaveInputConfig,
        SbilCtxSbFwUpgrade,
        SbilCtxSbSendRecvMsg,
        SbilCtxSbStreamStart,
        SbilCtxSbStreamStop,
        SbilCtxSbChangeInput,
        SbilCtxSbLanDiscover = 40,
        SbilCtxSbSrsResolve,
        SbilCtxSbStreamFlush,
        SbilCtxSbStreamRestart,
        SbilCtxSbStreamSetEncode,
        SbilCtxSbInputChannelScan,
        SbilCtxSbRenderStart,
        SbilCtxSbSeek,
        SbilCtxSbClipper,
        SbilCtxSbSetConfigResult,
        SbilCtxSbInputIrUpdate,
        SbilCtxSbWanEnable,
        SbilCtxSbProjectorListen,

        /// <summary>
        /// Firmware message contexts start at 1000. The three named ones are set explicitly to
        /// 1135, 1137 and 1179, so the values between them have no name.
        /// </summary>
        SbilCtxFwMsgBase = 1000,
        SbilCtxFwMsgInputSendkeys = 1135,
        SbilCtxFwMsgInputChannelChange = 1137,
        SbilCtxFwMsgInputChannelFinetune = 1179
    };

    /// <summary>
    /// The same counting rule applies: Cancel 1 to QueryInterface 7, DllGetProc 12 to GetNicInfo
    /// 15, GetAsyncReqResult 51, DeviceSendMsg 104 and DeviceShutdown 105, and ConnectionSend 111
    /// to ConnectionCheck 113. 102 has no member.
    /// </summary>
    public enum SBILOperation
    {
        SbilOpNone = 0,
        SbilOpCancel,
        SbilOpCheckParam,
        SbilOpCheckState,
        SbilOpCheckResponse,
        SbilOpWaitResponse,
        SbilOpPostMessage,
        SbilOpQueryInterface,
        SbilOpDllLoad = 11,
        SbilOpDllGetProc,
        SbilOpGetProperty,
        SbilOpUdpBroadcast,
        SbilOpGetNicInfo,
        SbilOpGetAsyncReqData = 50,
        SbilOpGetAsyncReqResult,
        SbilOpDeviceQueueReq = 101,
        SbilOpDeviceEncryptMsg = 103,
        SbilOpDeviceSendMsg,
        SbilOpDeviceShutdown,
        SbilOpConnectionOpen = 110,
        SbilOpConnectionSend,
        SbilOpConnectionRecv,
        SbilOpConnectionCheck,
        /// <summary>
        /// Socket operations count up from 1000 to SbilOpSocketEnableBcast at 1017. Each explicit
        /// value after that (1020, 1025, 1031, 1040, 1060, 1070) starts a new run. For example,
        /// SbilOpProxyParseStrings is 1034 and SbilOpRenderClip is 1045.
        /// </summary>
        SbilOpSocketStartup = 1000,
        SbilOpSocketSocket,
        SbilOpSocketUndefined,
        SbilOpSocketCreate,
        SbilOpSocketBind,
        SbilOpSocketSendto,
        SbilOpSocketRecvfrom,
        SbilOpSocketConnect,
        SbilOpSocketListen,
        SbilOpSocketAccept,
        SbilOpSocketSend,
        SbilOpSocketReceive,
        SbilOpSocketAbort,
        SbilOpSocketSelect,
        SbilOpSocketGetName,
        SbilOpSocketGetOption,
        SbilOpSocketSetOption,
        SbilOpSocketEnableBcast,
        SbilOpSocketDisableNagle = 1020,
        SbilOpResolveAddress,
        SbilOpHttpRead = 1025,
        SbilOpHttpPrepare,
        SbilOpProxyGetIeConfig = 1031,
        SbilOpProxyWinhttpOpen,
        SbilOpProxyWinhttpScript,
        SbilOpProxyParseStrings,
        SbilOpStreamStart = 1040,
        SbilOpRenderStart,
        SbilOpCacheStart,
        SbilOpCacheStop,
        SbilOpRenderSeek,
        SbilOpRenderClip,
        SbilOpFirmwareUpdate = 1060,
        SbilOpWanEnable = 1070
    };

    /// <summary>
    /// Counting starts at 1 (Default 1, Dhcp 2, Static 3), so 0, the value of an unset field, has
    /// no member.
    /// </summary>
    public enum SBILIpAddressType
    {
        SbilIpAddressTypeDefault = 1,
        SbilIpAddressTypeDhcp,
        SbilIpAddressTypeStatic
    };

    public enum SBILProfileType
    {
        SbilProfileTypeNone = 0,
        SbilProfileTypeIni = 1,
        SbilProfileTypeXml = 2
    };

    /// <summary>
    /// Failure is 0, so a field that was never assigned reads as failure.
    /// </summary>
    public enum SBILDeviceConfigResult
    {
        SbilDeviceConfigResultFailure = 0,
        SbilDeviceConfigResultSuccess = 1
    };

    /// <summary>
    /// 1 to 4 name generic request data, then 100 and 101 follow. Nothing is named 0.
    /// </summary>
    public enum SMAsyncRequestProperty
    {
        SmPropRequestStatus = 1,
        SmPropRequestResult = 2,
        SmPropRequestData = 3,
        SmPropRequestTime = 4,
        SbRequestPropDiscovery = 100,
        SbRequestPropProjector = 101
    };

    /// <summary>
    /// The codes are negative 32-bit values set one by one. Their source order is free, but each
    /// must keep its exact number. Casting an int with no matching member still succeeds and
    /// ToString returns the number, so Enum.IsDefined tells a listed code from an unlisted one.
    /// </summary>
    public enum SBILErrorCode : int
    {
        Undefined = -1,
        Timeout = -1842085871,
        ValueType = -1842085878,
        Eabort = -2147467260,
        SbFwTimeBomb = -1842020308,
        SbFwStrmDisabled = -1842020309,
        SbFwStrmNotAvailable = -1842020333,
        SbFwUpInProgress = -1842020328,
        SbFwAuthFail = -1842020350,
        SbFwVidResNotSupported = -1842020351,
        SMRenderDMOAdd = -1842085536,
        SMRenderDMOInit = -1842085537,
        SMRenderGraph = -1842085538,
        FirmwareCRCFail = -1842085547,
        DeviceIncompatible = -1842085548,
        DeviceSsPingFailed = -1842085558,
        DeviceInvalidProductId = -1842085568,
        SbInvalidInputIdx = -1842085581,
        SbUnexpectedReqType = -1842085583,
        StreamBufferNoDiskSpace = -1842085596,
        StreamBufferNotInit = -1842085597,
        StreamBufferNotAvail = -1842085598,
        RenderClipInProgress = -1842085605,
        RenderSeekInProgress = -1842085606,
        RenderNotOpen = -1842085607,
        RenderAlreadyOpen = -1842085608,
        StreamTransferred = -1842085616,
        StreamNotOpen = -1842085617,
        StreamAlreadyOpen = -1842085618,
        DeviceUnableLocate = -1842085624,
        DeviceClosedSession = -1842085625,
        DeviceNotConnected = -1842085626,
        DeviceNotOpen = -1842085627,
        DeviceAlreadyOpen = -1842085628,
        ProxyResponse = -1842085635,
        ProxyUnknownAuth = -1842085636,
        ProxyVersion = -1842085637,
        ProxyDenied = -1842085638,
        ProxyUnknownType = -1842085640,
        ProxyWinHttpType = -1842085642,
        ProxyParsing = -1842085645,
        HttpInvalidChunkSize = -1842085654,
        HttpResponse = -1842085655,
        HttpInvalidHeader = -1842085656,
        HttpInvalidVersion = -1842085657,
        HttpInvalidResponse = -1842085658,
        SrsReturnError = -1842085664,
        MessageTooBig = -1842085665,
        InvalidAddress = -1842085666,
        NoLocalIp = -1842085667,
        PeerClosedConnection = -1842085668,
        NoProperty = -1842085873,
        ValueIp = -1842085874,
        ValueInvalid = -1842085875,
        ValueEnum = -1842085876,
        ValueRange = -1842085877
    };
}
