/*
 * Wraps native SBIL interfaces in managed classes and turns native callbacks into .NET events.
 * Each PropSet-based wrapper builds an SBILEventTranslator in its constructor, subscribes a
 * private handler to it, and republishes what arrives on its public AsyncEvent. Render also owns a
 * RendererEventTranslator, whose untyped argument objects are sorted by runtime type into video,
 * audio and render events; frame and error objects are released from those arguments and handed to
 * subscribers. Constructors dispose the base if setup throws, and Dispose(true) disposes the
 * translators before the base releases the native interface. Smaller helpers pack version numbers,
 * hold tuner channel data and build native key arrays.
 */
namespace RendaVio.SBILBridge {
    public partial class Render {
        /// <summary>
        /// These values reach native code only as ints, so each member's number matters, not its
        /// position; Automatic stands apart at 0x50 from the two fixed ratios 1 and 2.
        /// </summary>
        public enum AspectRatio : int {
            Automatic = 0x50,
            Ratio16x9 = 0x2,
            Ratio4x3 = 0x1,
        }
        public delegate void AudioSampleEventHandler();
        public enum CropMethod : int {
            VertBarsAnamorphic = 0x4,
            HorizVertBars = 0x3,
            VertBars = 0x2,
            HorizBars = 0x1,
            None = 0x0,
        }
        /// <summary>
        /// VideoLock (0x20000002) and Macrovision (0x10000002) both contain the 0x2 bit, so test
        /// them with a full mask such as (value &amp; VideoLock) == VideoLock; a plain nonzero test
        /// of either one also fires for the other.
        /// </summary>
        [global::System.Flags]
        public enum EventFlags : int {
            VideoPresence = 0x8,
            ChannelChange = 0x4,
            VideoLock = 0x20000002,
            Macrovision = 0x10000002,
            VideoAspect = 0x1,
        }
        /// <summary>
        /// OnRendererEvent makes these from a native uint with an unchecked cast, so a handler can
        /// receive a number that matches none of the three names.
        /// </summary>
        public enum EventID : int {
            InfoChange = 0x2,
            Error = 0x1,
            Start = 0x0,
        }
        [global::System.Flags]
        public enum MetaInformationFlags : int {
            CC = 0x2,
            XDS = 0x1,
            Application = 0x4,
            All = 0x7,
        }
        /// <summary>
        /// errorPtr is null when the native event carried no error; when it is set,
        /// RendererEventArgs has already given up the Error, so the handler holds the only managed
        /// reference.
        /// </summary>
        public delegate void RenderEventHandler(global::RendaVio.SBILBridge.Render.EventID eventID, global::RendaVio.SBILBridge.Error errorPtr);
        [global::System.Flags]
        public enum StartOptions : int {
            StartCCLegacy = 0x1,
            None = 0x0,
        }
        /// <summary>
        /// The frame comes from VideoSampleEventArgs.ReleaseFrameObject, so the args no longer
        /// dispose it once the handler is called.
        /// </summary>
        public delegate void VideoSampleEventHandler(global::RendaVio.SBILBridge.VideoSampleData videoSamplePtr);
    }
    public partial class Render
        : global::RendaVio.SBILBridge.PropSet, global::RendaVio.SBILBridge.IAsyncEnabled {
        /// <summary>
        /// Backing fields for the explicit event accessors; the add and remove accessors replace
        /// these delegates under a lock, and the raise paths read them once into a local.
        /// </summary>
        private global::RendaVio.SBILBridge.Render.RenderEventHandler RenderEventSub = null;
        private global::RendaVio.SBILBridge.Render.VideoSampleEventHandler VideoSampleEventSub = null;
        private global::RendaVio.SBILBridge.Render.AudioSampleEventHandler AudioSampleEventSub = null;
        private global::RendaVio.SBILBridge.AsyncEventHandler AsyncEventSub = null;

        /// <summary>
        /// Created in the constructor and disposed in DisposeManaged; they are the only route by
        /// which native notifications reach this object.
        /// </summary>
        private global::RendaVio.SBILBridge.SBILEventTranslator m_sbilEventTranslatorPtr;
        private global::RendaVio.SBILBridge.RendererEventTranslator m_rendererEventTranslatorPtr;

        private global::RendaVio.SBILBridge.Render.VideoSampleEventHandler m_videoEventHandlerPtr;
        /// <summary>
        /// While true, OnRendererEvent leaves incoming video frames inside their args and calls no
        /// video handler.
        /// </summary>
        private bool m_isStopped;

        /// <summary>
        /// wasExceptionThrown starts true and is cleared only after both translators exist and both
        /// handlers are attached. If any step throws, the finally block disposes the base, so a
        /// half-built Render does not keep its native interface.
        /// </summary>
        internal unsafe Render(global::SBIL.ISMRender* sbilRenderPtr)
            : base(((global::SBIL.ISMPropSet*)(sbilRenderPtr))) {
            bool wasExceptionThrown = true;
            try {
                // SBILPropSet and SBILRender both read the interface held by the base class, which
                // the base constructor has already received from sbilRenderPtr.
                m_sbilEventTranslatorPtr = new RendaVio.SBILBridge.SBILEventTranslator(SBILPropSet, 0);
                m_rendererEventTranslatorPtr = new RendaVio.SBILBridge.RendererEventTranslator(SBILRender);

                // Hook up evnets.
                m_sbilEventTranslatorPtr.SBILAsyncEvent +=
                    new RendaVio.SBILBridge.SBILEventTranslator.SBILAsyncEventHandler(this.OnSBILEvent);

                m_rendererEventTranslatorPtr.RendererEvent +=
                    new RendaVio.SBILBridge.RendererEventTranslator.EventHandler(this.OnRendererEvent);

                wasExceptionThrown = false;
            } finally {
                if (wasExceptionThrown) {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Reinterprets the base's stored IUnknown as the render interface; the pointer came in as
        /// an ISMRender cast to ISMPropSet, so casting back recovers that type.
        /// </summary>
        internal unsafe global::SBIL.ISMRender* SBILRender {
            get {
                return (SBIL.ISMRender*)(base.GetIUnknown());
            }
        }

        /// <summary>
        /// Each translator is checked for null because a constructor that failed partway can leave
        /// one unassigned before Dispose runs.
        /// </summary>
        private void DisposeManaged() {
            if (m_sbilEventTranslatorPtr != null) {
                m_sbilEventTranslatorPtr.Dispose();
            }

            if (m_rendererEventTranslatorPtr != null) {
                m_rendererEventTranslatorPtr.Dispose();
            }
        }

        /// <summary>
        /// Same as Start(StartOptions.None), which passes option value 0 to the native call.
        /// </summary>
        public RendaVio.SBILBridge.Request Start() {
            return this.Start(Render.StartOptions.None);
        }

        /// <summary>
        /// Starts rendering; RenderEvent, VideoSampleEvent and AudioSampleEvent report what comes.
        /// </summary>
        public unsafe RendaVio.SBILBridge.Request Start(Render.StartOptions options) {
            // The native Start gets the options as a plain int, and Helpers.TakeRequest turns its
            // result into the managed Request the caller gets back.
            return global::RendaVio.SBILBridge.Helpers.TakeRequest(SBILRender->Start((int)options));
        }

        public event global::RendaVio.SBILBridge.Render.RenderEventHandler RenderEvent {
            // Synchronized locks this instance for the accessor, so concurrent add and remove
            // calls cannot lose each other's Delegate.Combine or Delegate.Remove result.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                RenderEventSub = ((global::RendaVio.SBILBridge.Render.RenderEventHandler)(global::System.Delegate.Combine(RenderEventSub, value)));
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                RenderEventSub = ((global::RendaVio.SBILBridge.Render.RenderEventHandler)(global::System.Delegate.Remove(RenderEventSub, value)));
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_RenderEvent(global::RendaVio.SBILBridge.Render.EventID eventID, global::RendaVio.SBILBridge.Error errorPtr) {
            // Copying the field to a local means a remove on another thread between the null check
            // and the call cannot leave a null delegate to be invoked.
            global::RendaVio.SBILBridge.Render.RenderEventHandler handler = RenderEventSub;
            if ((handler != null)) {
                handler(eventID, errorPtr);
            }
        }

        public event global::RendaVio.SBILBridge.Render.VideoSampleEventHandler VideoSampleEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                VideoSampleEventSub = ((global::RendaVio.SBILBridge.Render.VideoSampleEventHandler)(global::System.Delegate.Combine(VideoSampleEventSub, value)));
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                VideoSampleEventSub = ((global::RendaVio.SBILBridge.Render.VideoSampleEventHandler)(global::System.Delegate.Remove(VideoSampleEventSub, value)));
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_VideoSampleEvent(global::RendaVio.SBILBridge.VideoSampleData videoSamplePtr) {
            // Reads the field once into a local for the same reason as raise_RenderEvent: a
            // concurrent remove cannot null it between the check and the call.
            global::RendaVio.SBILBridge.Render.VideoSampleEventHandler handler = VideoSampleEventSub;
            if ((handler != null)) {
                handler(videoSamplePtr);
            }
        }

        public event global::RendaVio.SBILBridge.Render.AudioSampleEventHandler AudioSampleEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                AudioSampleEventSub = ((global::RendaVio.SBILBridge.Render.AudioSampleEventHandler)(global::System.Delegate.Combine(AudioSampleEventSub, value)));
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                AudioSampleEventSub = ((global::RendaVio.SBILBridge.Render.AudioSampleEventHandler)(global::System.Delegate.Remove(AudioSampleEventSub, value)));
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_AudioSampleEvent() {
            // Audio subscribers get no arguments; the sample's pointers and sizes in
            // AudioSampleEventArgs are not passed on.
            global::RendaVio.SBILBridge.Render.AudioSampleEventHandler handler = AudioSampleEventSub;
            if ((handler != null)) {
                handler();
            }
        }

        /// <summary>
        /// Virtual so a subclass can replace the accessors; OnSBILEvent feeds it through
        /// raise_AsyncEvent with each event the SBILEventTranslator reports.
        /// </summary>
        public virtual event global::RendaVio.SBILBridge.AsyncEventHandler AsyncEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                AsyncEventSub = ((global::RendaVio.SBILBridge.AsyncEventHandler)(global::System.Delegate.Combine(AsyncEventSub, value)));
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                AsyncEventSub = ((global::RendaVio.SBILBridge.AsyncEventHandler)(global::System.Delegate.Remove(AsyncEventSub, value)));
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_AsyncEvent(global::RendaVio.SBILBridge.SBILEventArgs eventArgsPtr) {
            global::RendaVio.SBILBridge.AsyncEventHandler handler = AsyncEventSub;
            if ((handler != null)) {
                handler(eventArgsPtr);
            }
        }

        /// <summary>
        /// Going through the virtual raise_AsyncEvent lets a subclass override see every translated
        /// SBIL event.
        /// </summary>
        private void OnSBILEvent(global::RendaVio.SBILBridge.SBILEventArgs eventArgsPtr) {
            this.raise_AsyncEvent(eventArgsPtr);
        }

        /// <summary>
        /// Sorts the translator's untyped arguments by runtime type: video args yield a frame for
        /// VideoSampleEvent, audio args trigger AudioSampleEvent, and renderer args yield an event
        /// ID and optional error for RenderEvent. Objects of any other type are ignored. A null
        /// argument throws at GetType. Each branch reads its subscriber field into a local before
        /// testing and calling it.
        /// </summary>
        private void OnRendererEvent(object eventArgsPtr) {
            global::System.Type argumentsType = eventArgsPtr.GetType();

            global::RendaVio.SBILBridge.Render.RenderEventHandler renderEventHandler;
            global::RendaVio.SBILBridge.Render.VideoSampleEventHandler videoSampleEventHandler;
            global::RendaVio.SBILBridge.Render.AudioSampleEventHandler audioSampleEventHandler;

            global::RendaVio.SBILBridge.VideoSampleData videoSampleData = null;
            global::RendaVio.SBILBridge.RendererEventArgs rendererEventArgsPtr = null;
            global::RendaVio.SBILBridge.Error errorPtr = null;

            // The check uses == on Type, so only those exact classes match; an instance of a
            // derived class falls through to the next test.
            if ((argumentsType == typeof(global::RendaVio.SBILBridge.VideoSampleEventArgs))) {
                if (!m_isStopped) {
                    // Releasing moves ownership of the frame out of the args: after this the args'
                    // Dispose no longer disposes it, and the subscriber receives the only managed
                    // reference.
                    videoSampleData = ((global::RendaVio.SBILBridge.VideoSampleEventArgs)(eventArgsPtr)).ReleaseFrameObject();

                    videoSampleEventHandler = VideoSampleEventSub;

                    if (videoSampleEventHandler != null) {
                        videoSampleEventHandler(videoSampleData);
                    }
                }
            } else {
                // Reached only when the argument was not VideoSampleEventArgs.
                if ((argumentsType == typeof(global::RendaVio.SBILBridge.AudioSampleEventArgs))) {
                    audioSampleEventHandler = AudioSampleEventSub;

                    if (audioSampleEventHandler != null) {
                        audioSampleEventHandler();
                    }
                } else {
                    if ((argumentsType == typeof(global::RendaVio.SBILBridge.RendererEventArgs))) {
                        rendererEventArgsPtr = ((global::RendaVio.SBILBridge.RendererEventArgs)(eventArgsPtr));

                        // Takes the Error out of the args so that disposing the args does not
                        // dispose the object handed to subscribers; it is null when the native
                        // event carried no error.
                        errorPtr = rendererEventArgsPtr.ReleaseErrorObject();

                        // The native ID is a uint; unchecked keeps the bit pattern, so an ID of 2
                        // becomes EventID.InfoChange and an unlisted number passes through as an
                        // unnamed EventID.
                        global::RendaVio.SBILBridge.Render.EventID eventId = unchecked((global::RendaVio.SBILBridge.Render.EventID)(rendererEventArgsPtr.EventId));
                        renderEventHandler = RenderEventSub;


                        if ((renderEventHandler != null)) {
                            renderEventHandler(eventId, errorPtr);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With disposing true the translators are disposed first, and the finally block still
        /// releases the base if a translator's Dispose throws. On the finalizer path only the base
        /// is told to clean up, because the translators are managed objects that may already have
        /// been finalized.
        /// </summary>
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {

            if (disposing) {
                try {
                    this.DisposeManaged();
                }
                finally {
                    base.Dispose(true);
                }
            } else {
                base.Dispose(false);
            }
        }
    }
}

namespace RendaVio.SBILBridge {
    /// <summary>
    /// Wraps a native ISBStream as a property set and republishes its SBIL async events; it adds no
    /// stream operations of its own beyond the nested option and state types.
    /// </summary>
    public class Stream
        : global::RendaVio.SBILBridge.PropSet, global::RendaVio.SBILBridge.IAsyncEnabled {
        /// <summary>
        /// Off is 0 and the two active modes are negative, -1 for On and -2 for Auto.
        /// </summary>
        public enum ControlMode : int {
            Auto = -2,
            On = -1,
            Off = 0x0,
        }
        /// <summary>
        /// Flag values are single bits from 0x1 to 0x10 and may be combined, for example
        /// TransferRequest | DontFlush gives 0x5.
        /// </summary>
        [global::System.Flags]
        public enum StartOptions : int {
            BufferFlush = 0x10,
            VmrNoWindowless = 0x8,
            DontFlush = 0x4,
            TransferForce = 0x2,
            TransferRequest = 0x1,
            None = 0x0,
        }
        /// <summary>
        /// Values run from 0 for Idle to 4 for Restarting.
        /// </summary>
        public enum State : int {
            Restarting = 0x4,
            Stopping = 0x3,
            Started = 0x2,
            Starting = 0x1,
            Idle = 0x0,
        }

        private global::RendaVio.SBILBridge.AsyncEventHandler AsyncEventSub = null;

        private global::RendaVio.SBILBridge.SBILEventTranslator m_sbilEventTranslatorPtr;

        /// <summary>
        /// Same pattern as the Render constructor: if creating the translator or attaching the
        /// handler throws, the finally block disposes the base before the exception leaves.
        /// </summary>
        internal unsafe Stream(global::SBIL.ISBStream* sbilStreamPtr)
            : base(((global::SBIL.ISMPropSet*)(sbilStreamPtr))) {
            bool wasExceptionThrown = true;
            try {
                m_sbilEventTranslatorPtr = new RendaVio.SBILBridge.SBILEventTranslator(SBILPropSet, 0);
                m_sbilEventTranslatorPtr.SBILAsyncEvent +=
                    new RendaVio.SBILBridge.SBILEventTranslator.SBILAsyncEventHandler(this.OnSBILEvent);
                wasExceptionThrown = false;
            } finally {
                if (wasExceptionThrown) {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeManaged() {
            if (m_sbilEventTranslatorPtr != null) {
                m_sbilEventTranslatorPtr.Dispose();
            }
        }

        /// <summary>
        /// Subscribers receive each SBILEventArgs that the stream's SBILEventTranslator raises.
        /// </summary>
        public virtual event global::RendaVio.SBILBridge.AsyncEventHandler AsyncEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                AsyncEventSub = ((global::RendaVio.SBILBridge.AsyncEventHandler)(global::System.Delegate.Combine(AsyncEventSub, value)));
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                AsyncEventSub = ((global::RendaVio.SBILBridge.AsyncEventHandler)(global::System.Delegate.Remove(AsyncEventSub, value)));
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_AsyncEvent(global::RendaVio.SBILBridge.SBILEventArgs eventArgsPtr) {
            global::RendaVio.SBILBridge.AsyncEventHandler handler = AsyncEventSub;
            if ((handler != null)) {
                handler(eventArgsPtr);
            }
        }

        private unsafe global::SBIL.ISBStream* SBILStream {
            get {
                return (SBIL.ISBStream*)(base.GetIUnknown());
            }
        }

        /// <summary>
        /// Invokes the subscribers directly instead of calling raise_AsyncEvent, so an override of
        /// raise_AsyncEvent in a subclass does not see these events.
        /// </summary>
        private void OnSBILEvent(global::RendaVio.SBILBridge.SBILEventArgs eventArgsPtr) {
            global::RendaVio.SBILBridge.AsyncEventHandler handler = AsyncEventSub;

            if ((handler != null)) {
                handler(eventArgsPtr);
            }
        }

        /// <summary>
        /// Disposes the translator before the base, and the finally block releases the base even if
        /// that throws; the finalizer path touches only the base.
        /// </summary>
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {

            if (disposing) {
                try {
                    this.DisposeManaged();
                }
                finally {
                    base.Dispose(true);
                }
            } else {
                base.Dispose(false);
            }
        }
    }
}

namespace RendaVio.SBILBridge {
    /// <summary>
    /// Wraps the top-level ISBIL interface. Initialize creates the library instance, and disposing
    /// the Core with disposing true uninitializes it after its translator is gone.
    /// </summary>
    public class Core
        : global::RendaVio.SBILBridge.PropSet, global::RendaVio.SBILBridge.IAsyncEnabled {
        private global::RendaVio.SBILBridge.AsyncEventHandler AsyncEventSub = null;

        private global::RendaVio.SBILBridge.SBILEventTranslator m_sbilEventTranslatorPtr;
        private unsafe global::RendaVio.SBILBridge.SBILLogSuppressor* m_sbilLogSuppressorPtr;
        private unsafe global::SBIL.ISMProfileNode* m_ptrProfileConfig;

        internal unsafe Core(global::SBIL.ISBIL* sbilPtr)
            : base(((global::SBIL.ISMPropSet*)(sbilPtr))) {
            bool wasExceptionThrown = true;
            try {
                m_sbilEventTranslatorPtr = new RendaVio.SBILBridge.SBILEventTranslator(SBILPropSet, 0);
                m_sbilEventTranslatorPtr.SBILAsyncEvent +=
                    new RendaVio.SBILBridge.SBILEventTranslator.SBILAsyncEventHandler(this.OnSBILEvent);
                wasExceptionThrown = false;
            } finally {
                if (wasExceptionThrown) {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Initializes the SBIL library with the settings node and wraps its core. Disposing the
        /// core uninitializes the library.
        /// </summary>
        public static unsafe global::RendaVio.SBILBridge.Core Initialize(global::RendaVio.SBILBridge.ProfileNode settings) {
            global::SBIL.ISBIL* sbilPtr = null;
            // SBILInitialize receives the address of the local and stores the new interface
            // pointer there.
            global::RendaVio.SBILBridge.Module1.SBILInitialize(settings.SBILProfileNode, &sbilPtr);
            global::RendaVio.SBILBridge.Core core = new global::RendaVio.SBILBridge.Core(sbilPtr);
            ((global::IUnknown*)(sbilPtr))->Release();
            return core;
        }

        /// <summary>
        /// Order matters: the translator is disposed before SBILUninitialize so that no event
        /// subscription outlives the library. The base interface is released afterward by Dispose's
        /// finally block.
        /// </summary>
        private unsafe void DisposeManaged() {
            if (m_sbilEventTranslatorPtr != null) {
                m_sbilEventTranslatorPtr.Dispose();
            }

            // The library is uninitialized only while the base still holds an interface pointer.
            if (SBILCore != null) {
                global::RendaVio.SBILBridge.Module1.SBILUninitialize(0);
            }
        }

        private void DisposeUnmanaged() {
        }

        public virtual event global::RendaVio.SBILBridge.AsyncEventHandler AsyncEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                AsyncEventSub = ((global::RendaVio.SBILBridge.AsyncEventHandler)(global::System.Delegate.Combine(AsyncEventSub, value)));
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                AsyncEventSub = ((global::RendaVio.SBILBridge.AsyncEventHandler)(global::System.Delegate.Remove(AsyncEventSub, value)));
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_AsyncEvent(global::RendaVio.SBILBridge.SBILEventArgs eventArgsPtr) {
            global::RendaVio.SBILBridge.AsyncEventHandler handler = AsyncEventSub;

            if ((handler != null)) {
                handler(eventArgsPtr);
            }
        }

        private unsafe global::SBIL.ISBIL* SBILCore {
            get {
                return (SBIL.ISBIL*)(base.GetIUnknown());
            }
        }

        /// <summary>
        /// Routes through the virtual raise_AsyncEvent, so subclass overrides see core events.
        /// </summary>
        private void OnSBILEvent(global::RendaVio.SBILBridge.SBILEventArgs eventArgsPtr) {
            this.raise_AsyncEvent(eventArgsPtr);
        }

        /// <summary>
        /// Unlike the other wrappers, the finalizer path also runs DisposeUnmanaged before the base
        /// cleanup; the finally block keeps base.Dispose(false) running if that throws.
        /// </summary>
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {

            if (disposing) {
                try {
                    this.DisposeManaged();
                }
                finally {
                    base.Dispose(true);
                }
            } else {
                try {
                    this.DisposeUnmanaged();
                }
                finally {
                    base.Dispose(false);
                }
            }
        }
    }
}

[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
public partial struct CSMValue {
    /// <summary>
    /// Copies the 16-byte value field by field. The ints at offsets 0, 8 and 12 are copied
    /// directly, while the slot at offset 4 is zeroed first and then filled by CSMValue_SetData
    /// from the source's offset-4 int, so the setter never starts from whatever target held before.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyFrom(CSMValue* target, CSMValue* source) {
        *((int*)(target)) = *((int*)(source));
        *((int*)(((byte*)(target)) + 4)) = 0;
        *((int*)(((byte*)(target)) + 8)) = *((int*)(((byte*)(source)) + 8));
        *((int*)(((byte*)(target)) + 12)) = *((int*)(((byte*)(source)) + 12));
        global::RendaVio.SBILBridge.Module1.CSMValue_SetData(target, *((int*)(((byte*)(source)) + 4)));
    }

    /// <summary>
    /// Hands 0 to the same setter that CopyFrom uses for the offset-4 slot.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Destroy(CSMValue* target) {
        global::RendaVio.SBILBridge.Module1.CSMValue_SetData(target, 0);
    }
}

namespace RendaVio.SBILBridge {
    /// <summary>
    /// Read-only holder for tuner channel data: each property returns its private field unchanged,
    /// with nested types for the channel number and digital program details.
    /// </summary>
    public class TunerChannel {
        private static int ChannelNumberStringMaxSize;
        private static int k_MAX_CHANNEL_NUMBER_LEN;
        private static int k_MaxNumAudioTracks;
        private static int k_MaxAudioTrackNameLen;

        private global::RendaVio.SBILBridge.TunerChannel.ChannelType _type;
        private float _frequency;
        private float _signalStrength;
        private global::RendaVio.SBILBridge.TunerChannel.DigitalProgramInfo _digitalProgramInfoPtr;
        private global::RendaVio.SBILBridge.TunerChannel.ChannelNumber _channelNumberPtr;
        private bool _isAlive;

        public global::RendaVio.SBILBridge.TunerChannel.ChannelType Type {
            get {
                return _type;
            }
        }

        public float Frequency {
            get {
                return _frequency;
            }
        }

        public float SignalStrength {
            get {
                return _signalStrength;
            }
        }

        public global::RendaVio.SBILBridge.TunerChannel.DigitalProgramInfo DigitalProgramInformation {
            get {
                return _digitalProgramInfoPtr;
            }
        }

        public global::RendaVio.SBILBridge.TunerChannel.ChannelNumber Number {
            get {
                return _channelNumberPtr;
            }
        }

        public bool IsAlive {
            [return: global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get {
                return _isAlive;
            }
        }

        static TunerChannel() {
           k_MaxAudioTrackNameLen = 32;
           k_MaxNumAudioTracks = 8;
           k_MAX_CHANNEL_NUMBER_LEN = 16;
           ChannelNumberStringMaxSize = 32;
        }

        /// <summary>
        /// A major number plus an optional minor number; Undefined (-1) marks a missing minor, and
        /// AsString shows the minor only when it is set.
        /// </summary>
        public class ChannelNumber {
            public static int Undefined;

            public static char Separator;

            private int _majorNumber;
            private int _minorNumber;

            public ChannelNumber(int channelNumberMajor, int channelNumberMinor) {
               _majorNumber = channelNumberMajor;
               _minorNumber = channelNumberMinor;

                // Any negative minor is normalized to Undefined, so new ChannelNumber(7, -5)
                // stores 7 and -1 and prints as "7".
                if ((_minorNumber < 0)) {
                    _minorNumber = Undefined;
                }
            }

            public ChannelNumber(int channelNumber) {
               _majorNumber = channelNumber;
               _minorNumber = Undefined;
            }

            public int Major {
                get {
                    return _majorNumber;
                }
            }

            public int Minor {
                get {
                    return _minorNumber;
                }
            }

            /// <summary>
            /// With a minor set, the parts are joined by Separator, so (7, 2) gives "7.2"; with
            /// Undefined the result is just "7".
            /// </summary>
            public string AsString {
                get {
                    string asString;

                    if ((_minorNumber != Undefined)) {
                        asString = string.Format("{0}{1}{2}", _majorNumber, Separator, _minorNumber);
                    } else {
                        asString = string.Format("{0}", _majorNumber);
                    }

                    return asString;
                }
            }

            /// <summary>
            /// Sets the separator to '.' and Undefined to -1 before any ChannelNumber is built, so
            /// the constructors and AsString always see these values.
            /// </summary>
            static ChannelNumber() {
              Separator = '.';
              Undefined = -1;
            }
        }

        public class DigitalProgramInfo {
            private int _programNumber;
            private string _programNamePtr;
            private bool _isEncrypted;
            private global::RendaVio.SBILBridge.TunerChannel.DigitalProgramInfo.AudioTrackInfo _audioTrackInfoPtr;

            public int ProgramNumber {
                get {
                    return _programNumber;
                }
            }

            public string ProgramName {
                get {
                    return _programNamePtr;
                }
            }

            public bool IsEncrypted {
                [return: global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
                get {
                    return _isEncrypted;
                }
            }

            public global::RendaVio.SBILBridge.TunerChannel.DigitalProgramInfo.AudioTrackInfo AudioInformation {
                get {
                    return _audioTrackInfoPtr;
                }
            }

            /// <summary>
            /// Copies the native program details into managed fields. PtrToStringUni reads a
            /// null-terminated UTF-16 string from programName into a new managed string.
            /// </summary>
            internal unsafe DigitalProgramInfo(global::SBIL.ISBTunerChannel.tagDigitalProgramInfo* sbilInfo) {
                _programNumber = sbilInfo->programNumber;
                _programNamePtr = global::System.Runtime.InteropServices.Marshal.PtrToStringUni((global::System.IntPtr)sbilInfo->programName);
                // Only bit 0x2 of the native flags is read here; any other bits are ignored.
                _isEncrypted = ((sbilInfo->flags & 2) != 0);
                // Passes the address of the audio track block embedded in the native struct, not a
                // separate allocation.
                _audioTrackInfoPtr = new global::RendaVio.SBILBridge.TunerChannel.DigitalProgramInfo.AudioTrackInfo(&sbilInfo->audioTracks);
            }

            public class AudioTrackInfo {
                internal unsafe AudioTrackInfo(global::SBIL.ISBTunerChannel.tagDigitalProgramInfo.tagDigitalAudioTrackInfo* sbilAudioTrackInfo) {

                }
            }
        }

        /// <summary>
        /// The nonzero values are 1, 2 and 4, but the enum is not marked Flags, so each channel has
        /// one type.
        /// </summary>
        public enum ChannelType : int {
            Unknown = 0x0,
            DigitalDVBT = 0x4,
            DigitalATSC = 0x2,
            Analog = 0x1,
        }
    }
}

namespace RendaVio.SBILBridge {
    public class Input
        : global::RendaVio.SBILBridge.PropSet, global::RendaVio.SBILBridge.IConfigurable<global::RendaVio.SBILBridge.InputConfigFlags> {

        /// <summary>
        /// One key plus a delay; the one-argument constructor sets the delay to 0. Both values are
        /// copied into a native SKeyInfo by KeyCollection.Add.
        /// </summary>
        public class KeyInfo {
            private byte m_key;
            private int m_delay;

            public KeyInfo(byte key, int delay) {
                m_key = key;
                m_delay = delay;
            }

            public KeyInfo(byte key) {
                m_key = key;
                m_delay = 0;
            }

            public byte Key {
                get {
                    return m_key;
                }
                set {
                    m_key = value;
                }
            }

            public int Delay {
                get {
                    return m_delay;
                }
                set {
                    m_delay = value;
                }
            }
        }

        /// <summary>
        /// Grows a native SKeyInfo array one entry per Add so native code can take it as a pointer
        /// plus count. Keys and Count stay in step: after n successful Adds the array holds exactly
        /// n entries.
        /// </summary>
        public class KeyCollection
            : global::System.IDisposable {
            private unsafe global::SBIL.ISBInput.SKeyInfo* m_keysPtr;
            private uint m_keyCount;

            public unsafe KeyCollection() {
                m_keysPtr = null;
                m_keyCount = 0;
            }

            private void DisposeManaged() {
                this.DisposeUnmanaged();
            }

            private unsafe void DisposeUnmanaged() {
                // Frees the array through the module's delete and resets the pointer and count,
                // leaving the collection empty with Keys null and Count 0.
                global::RendaVio.SBILBridge.Module1.delete(m_keysPtr);
                m_keysPtr = null;
                m_keyCount = 0;
            }

            /// <summary>
            /// Every Add allocates a new array one entry larger, copies the old entries across,
            /// frees the old block, then writes the new key into the last slot. With two keys held,
            /// newCount is 3, three entries are allocated, two entries' bytes are copied, and the
            /// new key goes into index 2.
            /// </summary>
            public unsafe void Add(global::RendaVio.SBILBridge.Input.KeyInfo key) {
                int newCount = ((int)(m_keyCount));
                ++newCount;

                global::SBIL.ISBInput.SKeyInfo* newKeysPtr = (global::SBIL.ISBInput.SKeyInfo*)(global::RendaVio.SBILBridge.Module1.AllocateArray((uint)(newCount * sizeof(global::SBIL.ISBInput.SKeyInfo))));

                if ((m_keysPtr != null)) {
                    global::RendaVio.SBILBridge.Module1.memcpy(newKeysPtr, m_keysPtr, m_keyCount * (uint)sizeof(global::SBIL.ISBInput.SKeyInfo));
                    global::RendaVio.SBILBridge.Module1.delete(m_keysPtr);
                }

                m_keysPtr = newKeysPtr;
                // Steps the pointer by the old count times the entry size, which lands on the
                // first slot after the copied entries, the last slot of the new array.
                newKeysPtr = (global::SBIL.ISBInput.SKeyInfo*)((byte*)newKeysPtr + m_keyCount * sizeof(global::SBIL.ISBInput.SKeyInfo));
                newKeysPtr->key = key.Key;
                newKeysPtr->delay = key.Delay;
                m_keyCount = ((uint)(newCount));
            }

            public int Count {
                get {
                    return ((int)(m_keyCount));
                }
            }

            /// <summary>
            /// The pointer stays valid only until the next Add or Dispose, because Add frees the
            /// old array and Dispose frees the current one.
            /// </summary>
            internal unsafe global::SBIL.ISBInput.SKeyInfo* Keys {
                get {
                    return m_keysPtr;
                }
            }

            /// <summary>
            /// Both branches end in DisposeUnmanaged, since DisposeManaged only forwards to it.
            /// </summary>
            protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {

                if (disposing) {
                    this.DisposeManaged();
                } else {
                    this.DisposeUnmanaged();
                }
            }

            public void Dispose() {
                this.Dispose(true);
                global::System.GC.SuppressFinalize(this);
            }
        }

        public enum AudioPortType : int {
            SPDIF = 0x2,
            RCA = 0x1,
            Default = 0x0,
        }
        [global::System.Flags]
        public enum ChannelScanningFlags : int {
            Extended = 0x1,
            None = 0x0,
        }
        public enum ChannelTuningOptions : int {
            TuneExplicit = 0x2,
            TuneDown = 0x1,
            TuneUp = 0x0,
        }
        /// <summary>
        /// Members are listed out of numeric order: Small is 0, Medium 0x1F4 (500) and Long 0x3E8
        /// (1000).
        /// </summary>
        public enum IRCommandDelay : int {
            Medium = 0x1F4,
            Small = 0x0,
            Long = 0x3E8,
        }
        /// <summary>
        /// Default and TuneExplicit share the value 4, so they compare equal and cannot be told
        /// apart once converted.
        /// </summary>
        public enum TuningOptions : int {
            Default = 0x4,
            TuneLastChannel = 0x8,
            TuneExplicit = 0x4,
            TuneDown = 0x2,
            TuneUp = 0x1,
        }

        private global::RendaVio.SBILBridge.AsyncEventHandler AsyncEventSub = null;

        private global::RendaVio.SBILBridge.SBILEventTranslator m_sbilEventTranslatorPtr;

        /// <summary>
        /// Same pattern as the Render constructor: if the translator or its subscription fails, the
        /// finally block disposes the base.
        /// </summary>
        internal unsafe Input(global::SBIL.ISBInput* interfacePtr)
            : base(((global::SBIL.ISMPropSet*)(interfacePtr))) {
            bool wasExceptionThrown = true;
            try {
                m_sbilEventTranslatorPtr = new RendaVio.SBILBridge.SBILEventTranslator(SBILPropSet, 0);
                m_sbilEventTranslatorPtr.SBILAsyncEvent +=
                    new RendaVio.SBILBridge.SBILEventTranslator.SBILAsyncEventHandler(this.OnSBILEvent);
                wasExceptionThrown = false;
            } finally {
                if (wasExceptionThrown) {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeManaged() {
            if (m_sbilEventTranslatorPtr != null) {
                m_sbilEventTranslatorPtr.Dispose();
            }
        }

        /// <summary>
        /// Loads and saves the settings the flags select; AsyncEvent reports SbilEventInputCfgLoaded
        /// or SbilEventInputCfgSaved with the request.
        /// </summary>
        public unsafe global::RendaVio.SBILBridge.Request LoadConfig(global::RendaVio.SBILBridge.InputConfigFlags flags) {
            return global::RendaVio.SBILBridge.Helpers.TakeRequest(SBILInput->LoadConfig((int)flags));
        }

        /// <summary>
        /// Passes the flags to the native SaveConfig as an int and wraps the returned request
        /// through Helpers.TakeRequest.
        /// </summary>
        public unsafe global::RendaVio.SBILBridge.Request SaveConfig(global::RendaVio.SBILBridge.InputConfigFlags flags) {
            return global::RendaVio.SBILBridge.Helpers.TakeRequest(SBILInput->SaveConfig((int)flags));
        }

        public virtual event global::RendaVio.SBILBridge.AsyncEventHandler AsyncEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                AsyncEventSub = ((global::RendaVio.SBILBridge.AsyncEventHandler)(global::System.Delegate.Combine(AsyncEventSub, value)));
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                AsyncEventSub = ((global::RendaVio.SBILBridge.AsyncEventHandler)(global::System.Delegate.Remove(AsyncEventSub, value)));
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_AsyncEvent(global::RendaVio.SBILBridge.SBILEventArgs eventArgsPtr) {
            global::RendaVio.SBILBridge.AsyncEventHandler handler = AsyncEventSub;

            if ((handler != null)) {
                handler(eventArgsPtr);
            }
        }

        private unsafe global::SBIL.ISBInput* SBILInput {
            get {
                return (SBIL.ISBInput*)(base.GetIUnknown());
            }
        }

        /// <summary>
        /// Invokes subscribers directly rather than through raise_AsyncEvent, so an override of
        /// raise_AsyncEvent in a subclass is not called for these events.
        /// </summary>
        private void OnSBILEvent(global::RendaVio.SBILBridge.SBILEventArgs eventArgsPtr) {
            global::RendaVio.SBILBridge.AsyncEventHandler handler = AsyncEventSub;

            if ((handler != null)) {
                handler(eventArgsPtr);
            }
        }

        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {

            if (disposing) {
                try {
                    this.DisposeManaged();
                }
                finally {
                    base.Dispose(true);
                }
            } else {
                base.Dispose(false);
            }
        }
    }
}

namespace RendaVio.SBILBridge {
    public partial class Misc {

        public static global::RendaVio.SBILBridge.ProfileNode GetDefaultSettingsNode() {
            return GetDefaultSettingsNode(null);
        }

        /// <summary>
        /// Each of these helpers casts the code to uint, asks the module for its ANSI debug text,
        /// and copies that null-terminated text into a new managed string.
        /// </summary>
        public static unsafe string DbgStatusCodeA(int code) {
            sbyte* statusText = global::RendaVio.SBILBridge.Module1.SBILDbgStatusCodeA(((uint)(code)));
            return new string(statusText);
        }

        public static unsafe string DbgOperationCodeA(int code) {
            sbyte* operationText = global::RendaVio.SBILBridge.Module1.SBILDbgOperationCodeA(((uint)(code)));
            return new string(operationText);
        }

        public static unsafe string DbgEventCodeA(int code) {
            sbyte* eventText = global::RendaVio.SBILBridge.Module1.SBILDbgEventCodeA(((uint)(code)));
            return new string(eventText);
        }
    }
}

namespace RendaVio.SBILBridge {
    /// <summary>
    /// Property whose value is chosen from a native list: EnumCount and the indexer read the value
    /// info pointer held by the Property base.
    /// </summary>
    public class EnumeratedProperty
        : global::RendaVio.SBILBridge.Property {

        internal unsafe EnumeratedProperty(global::SBIL.ISMPropSet* sbilPropSetPtr, global::RendaVio.SBILBridge.Defs.SBILProperty propId, global::std.PropertyInfoRef* sbilInfoRef, global::std.ValueInfoRef* sbilValueRef)
            : base(sbilPropSetPtr, propId, sbilInfoRef, sbilValueRef) {

        }

        private void DisposeManaged() {

        }

        /// <summary>
        /// Read straight from the native value info on each call, so nothing is cached here.
        /// </summary>
        public unsafe int EnumCount {
            get {
                return m_sbilValueInfoPtr->enumCount;
            }
        }

        /// <summary>
        /// IndexerName makes the indexer appear as a property named EnumIndex to other .NET
        /// languages instead of the default Item.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("EnumIndex")]
        public unsafe int this[int index] {
            get {
                return global::RendaVio.SBILBridge.Module1.CSMValue_GetNativeAtEnumIndex(m_sbilValueInfoPtr, index);
            }
        }

        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {

            if (disposing) {
                try {
                    this.DisposeManaged();
                }
                finally {
                    base.Dispose(true);
                }
            } else {
                base.Dispose(false);
            }
        }
    }
}

namespace RendaVio.SBILBridge {
    internal partial class Helpers {

        /// <summary>
        /// Tries the prop-set based factory first and calls the other factory only when that one
        /// returns null; the result is null if neither builds an object.
        /// </summary>
        public static unsafe global::NativeLayer.Interface CreateObject(global::IUnknown* interfacePtr) {
            global::NativeLayer.Interface createdObject = CreatePropSetBasedObject(interfacePtr);

            if ((createdObject == null)) {
                createdObject = CreateNonPropSetBasedObject(interfacePtr);
            }

            return createdObject;
        }

        private static unsafe global::NativeLayer.Interface CreateNonPropSetBasedObject(global::IUnknown* interfacePtr) {
            global::NativeLayer.Interface createdObject = null;
            return createdObject;
        }
    }
}

namespace RendaVio.SBILBridge {
    /// <summary>
    /// Property with a numeric range; MinRange and MaxRange read the native value info held by the
    /// Property base each time they are called.
    /// </summary>
    public class RangedProperty
        : global::RendaVio.SBILBridge.Property {

        internal unsafe RangedProperty(global::SBIL.ISMPropSet* sbilPropSetPtr, global::RendaVio.SBILBridge.Defs.SBILProperty propId, global::std.PropertyInfoRef* sbilInfoRef, global::std.ValueInfoRef* sbilValueRef)
            : base(sbilPropSetPtr, propId, sbilInfoRef, sbilValueRef) {

        }

        private void DisposeManaged() {

        }

        public unsafe int MinRange {
            get {
                return m_sbilValueInfoPtr->minimum;
            }
        }

        public unsafe int MaxRange {
            get {
                return m_sbilValueInfoPtr->maximum;
            }
        }

        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {

            if (disposing) {
                try {
                    this.DisposeManaged();
                }
                finally {
                    base.Dispose(true);
                }
            } else {
                base.Dispose(false);
            }
        }
    }
}

namespace RendaVio.SBILBridge {
    public class VersionUtils {

        /// <summary>
        /// Major takes the top byte, minor the next byte and build the low 16 bits. For example
        /// major 2, minor 5 and build 300 give 0x02050000 | 0x012C = 0x0205012C.
        /// </summary>
        public static int Pack(byte major, byte minor, short build) {
            int packed = (((major & 255) << 24) | ((minor & 255) << 16));
            return (packed | (build & 65535));
        }

        public static byte UnpackMajor(int version) {
            // The shift is done on the value as uint, so a major of 128 or more, which makes the
            // packed int negative, still comes back unchanged.
            return ((byte)((((uint)(version)) >> 24) & 255));
        }

        public static byte UnpackMinor(int version) {
            return ((byte)((((uint)(version)) >> 16) & 255));
        }

        /// <summary>
        /// Masking keeps the low 16 bits and the short cast restores the sign, so a build packed as
        /// -1 is stored as 0xFFFF and unpacks as -1.
        /// </summary>
        public static short UnpackBuild(int version) {
            return ((short)(((uint)(version)) & 65535));
        }
    }
}

namespace RendaVio.SBILBridge {
    /// <summary>
    /// Holds the caller's audio format and data pointers as given, copying none of the bytes, and
    /// its Dispose frees nothing, so Header and Data point into memory owned by whoever built the
    /// args.
    /// </summary>
    internal class AudioSampleEventArgs
        : global::System.IDisposable {
        private unsafe void* m_formatPtr;
        private uint m_formatSize;
        private unsafe byte* m_dataPtr;
        private uint m_dataSize;
        private uint m_delay;

        public unsafe AudioSampleEventArgs(void* formatPtr, uint formatSize, byte* dataPtr, uint dataSize, uint delay) {
            m_formatPtr = formatPtr;
            m_formatSize = formatSize;
            m_dataPtr = dataPtr;
            m_dataSize = dataSize;
            m_delay = delay;
        }

        private void DisposeManaged() {

        }

        public unsafe void* Header {
            get {
                return m_formatPtr;
            }
        }

        public uint HeaderSize {
            get {
                return m_formatSize;
            }
        }

        public unsafe byte* Data {
            get {
                return m_dataPtr;
            }
        }

        public uint DataSize {
            get {
                return m_dataSize;
            }
        }

        public uint Delay {
            get {
                return m_delay;
            }
        }

        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {

            if (disposing) {
                this.DisposeManaged();
            }
        }

        public void Dispose() {
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
    }
}

namespace RendaVio.SBILBridge {
    /// <summary>
    /// Owns a VideoSampleData built from the native header and data until ReleaseFrameObject hands
    /// it off; Dispose disposes the frame only if it has not been released.
    /// </summary>
    internal class VideoSampleEventArgs
        : global::System.IDisposable {
        private global::RendaVio.SBILBridge.VideoSampleData m_framePtr;

        internal unsafe VideoSampleEventArgs(global::tagBITMAPINFOHEADER* headerPtr, byte* dataPtr, uint dataSize) {
            m_framePtr = new global::RendaVio.SBILBridge.VideoSampleData(headerPtr, dataPtr, dataSize);
        }

        private void DisposeManaged() {
            if (m_framePtr != null) {
                m_framePtr.Dispose();
            }
        }

        /// <summary>
        /// Returns the frame and clears the field, so a later Dispose skips it and a second call
        /// returns null.
        /// </summary>
        internal global::RendaVio.SBILBridge.VideoSampleData ReleaseFrameObject() {
            global::RendaVio.SBILBridge.VideoSampleData retVal = m_framePtr;
            m_framePtr = null;
            return retVal;
        }

        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {

            if (disposing) {
                this.DisposeManaged();
            }
        }

        public void Dispose() {
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
    }
}

namespace RendaVio.SBILBridge {
    /// <summary>
    /// Carries a native renderer event ID and an optional wrapped error; the error is disposed with
    /// the args unless ReleaseErrorObject has taken it first.
    /// </summary>
    internal class RendererEventArgs
        : global::System.IDisposable {
        private uint m_eventId;
        private global::RendaVio.SBILBridge.Error m_errorPtr;

        /// <summary>
        /// A null native error pointer leaves m_errorPtr null, so subscribers then receive a null
        /// Error.
        /// </summary>
        public unsafe RendererEventArgs(uint eventId, global::SBIL.ISMError* sbilErrorPtr) {
            m_eventId = eventId;
            m_errorPtr = null;

            if ((sbilErrorPtr != null)) {
                m_errorPtr = new global::RendaVio.SBILBridge.Error(sbilErrorPtr);
            }
        }

        private void DisposeManaged() {
            if (m_errorPtr != null) {
                m_errorPtr.Dispose();
            }
        }

        /// <summary>
        /// Transfers ownership to the caller and clears the field, so Dispose leaves the returned
        /// Error alone and a second call returns null.
        /// </summary>
        public global::RendaVio.SBILBridge.Error ReleaseErrorObject() {
            global::RendaVio.SBILBridge.Error retVal = m_errorPtr;
            m_errorPtr = null;
            return retVal;
        }

        public uint EventId {
            get {
                return m_eventId;
            }
        }

        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {

            if (disposing) {
                this.DisposeManaged();
            }
        }

        public void Dispose() {
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
    }
}

namespace RendaVio.SBILBridge {
    /// <summary>
    /// Signature shared by the AsyncEvent of Render, Stream, Core and Input; each handler receives
    /// the SBILEventArgs the translator produced.
    /// </summary>
    public delegate void AsyncEventHandler(global::RendaVio.SBILBridge.SBILEventArgs eventArgsPtr);
}
