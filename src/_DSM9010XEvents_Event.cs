using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace SM9010XLib
{
    // Event interface of the control's source interface, tied to it and to its provider.
    [ComEventInterface(typeof(_DSM9010XEvents), typeof(_DSM9010XEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DSM9010XEvents_Event
    {
    }

    // Sink helper for the event interface, holding the advise cookie.
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DSM9010XEvents_SinkHelper : _DSM9010XEvents
    {
        /// <summary>
        /// Cookie returned by the connection point when this sink is advised; zero means the sink
        /// has not been advised yet.
        /// </summary>
        public System.Int32 m_dwCookie;
        internal _DSM9010XEvents_SinkHelper() { this.m_dwCookie = 0; }
    };

    // EventProvider
    sealed partial class _DSM9010XEvents_EventProvider : _DSM9010XEvents_Event, IDisposable
    {
        // Connection point container object for the connectable object.
        IConnectionPointContainer m_ConnectionPointContainer;

        // Arraylist to hold helpers.
        ArrayList m_aEventSinkHelpers;

        // Connection point object.
        IConnectionPoint m_ConnectionPoint;

        // Init
        void Init()
        {
            // First make sure the connectable object is available.
            Guid sourceInterface = typeof(_DSM9010XEvents).GUID;
            // Throws a COMException when the control exposes no connection point for this event
            // interface, so Init fails before the helper list is created.
            m_ConnectionPointContainer.FindConnectionPoint(ref sourceInterface, out m_ConnectionPoint);

            // And create the list to hold the helpers.
            m_aEventSinkHelpers = new ArrayList();
        }
        // Constructor
        public _DSM9010XEvents_EventProvider(object RCWConnectionPointContainer) { m_ConnectionPointContainer = (IConnectionPointContainer)RCWConnectionPointContainer; }
        // Finalize: unadvises every helper and releases the connection point; without Init there is none.
        public void Finalize()
        {
            if (m_ConnectionPoint == null) return;
            foreach (_DSM9010XEvents_SinkHelper SinkHelper in m_aEventSinkHelpers)
                m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
            Marshal.ReleaseComObject(m_ConnectionPoint);
            m_ConnectionPoint = null;
        }
        // Dispose
        public void Dispose() { Finalize(); GC.SuppressFinalize(this); }
    };
}
