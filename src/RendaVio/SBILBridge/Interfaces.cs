/*
 * Declares the notification delegate, sentinel input constants and masks that select groups of
 * device and input configuration. It also declares small interfaces for objects that raise async
 * or notification events and that load or save configuration chosen by a flags argument.
 */
using System;
using RendaVio.SBILBridge.Defs;

namespace RendaVio.SBILBridge
{
    public delegate void NotificationEventHandler(SBILEventArgs eventArgsPtr);
    /// <summary>
    /// Volume and video settings share -1 as their default marker, and 9999 marks an IR code that
    /// has no value.
    /// </summary>
    public enum InputConstants
    {
        VolumeDefaultValue = -1,
        VideoSettingsDefaultValue = -1,
        IRCodeUndefinedValue = 9999
    }

    /// <summary>
    /// MaskValid is ReadOnly (the three Attr bits 24-26) OR Writeable. Writeable is exactly the
    /// union of the account, Wan, Router, Lan and Identity groups. MaskModified clears only bit 28.
    /// </summary>
    [Flags]
    public enum DeviceConfigFlags
    {
        SbilSbcfgMaskAll = -1,                                                                                         // 0xFFFFFFFF    
        SbilSbcfgMaskModified = unchecked((int)0xEFFFFFFF),                                                                                 // ~SBCFGF_MODIFIED
        SbilSbcfgMaskValid = 0x073FFFFF,
        SbilSbcfgMaskReadOnly = 0x07000000,
        SbilSbcfgAttrBoxCaps = (1 << 26),      // 0x04000000
        SbilSbcfgAttrStatus = (1 << 25),      // 0x02000000
        SbilSbcfgAttrAvInfo = (1 << 24),      // 0x01000000
        SbilSbcfgMaskWriteable = 0x003FFFFF,
        SbilSbcfgAttrAccountGuest = (1 << 21),      // 0x00200000    
        SbilSbcfgAttrAccountAdmin = (1 << 20),      // 0x00100000    
        SbilSbcfgAttrWan = 0x000FF000,
        SbilSbcfgAttrRouter = 0x00000700,
        SbilSbcfgAttrLan = 0x000008FC,     // (1 << 2) | (1 << 3) | (1 << 4) | (1 << 5) | (1 << 6) | (1 << 7) | (1 << 11)
        SbilSbcfgAttrIdentity = 0x00000003       // (1 << 0) | (1 << 1)	
    };

    /// <summary>
    /// The Attr groups do not overlap, and together they fill 0x003FFFFF, which lies inside
    /// MaskValid.
    /// </summary>
    [Flags]
    public enum InputConfigFlags
    {
        SbilInputAttrMaskAll = -1,
        SbilInputAttrMaskModified = unchecked((int)0xEFFFFFFF),
        SbilInputAttrMaskValid = 0x0FFFFFFF,
        SbilInputAttrAudioCtrl = (3 << 20),
        SbilInputAttrVideoCtrl = (15 << 16),
        SbilInputAttrChannels = (3 << 14),
        SbilInputAttrIrKeyMap = (3 << 12),
        SbilInputAttrInput = 0x00000FFF
    };

    public interface IAsyncEnabled
    {
        event AsyncEventHandler AsyncEvent;
    }

    public interface INotificationEnabled
    {
        event NotificationEventHandler NotificationEvent;
    }

    public interface IConfigurable<TConfigFlags> : IAsyncEnabled
    {
        Request LoadConfig(TConfigFlags flags);
        Request SaveConfig(TConfigFlags flags);
    }

}
