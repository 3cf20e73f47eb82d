/*
 * Connects an event-log view to a remote service for the current device. When the view raises
 * EventLogs, a request is sent, and its completion callback passes either the response or an error
 * message back to the view. View is cast to IEventLogPadView throughout, so it must implement that
 * interface.
 */
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Model;
using AlveNix.Mellalio.Tray.Presenters;
using AlveNix.Mellalio.Tray.Views;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using WindowsAgent;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    class EventLogPadVM : RemoteToolPadVM
    {
        #region Ctor

        public EventLogPadVM(DeviceBrowserPresenter deviceBrowserPresenter, RemoteTools remoteTools, DeviceWorkSpaceVM deviceWorkSpaceVM) :
            base(deviceBrowserPresenter, remoteTools, deviceWorkSpaceVM)
        {

        }

        #endregion Ctor

        public override void InitializeView(IDeviceWorkPadView deviceWorkPadView)
        {
            //Needs to be first line, may be overridden prematurely
            base.InitializeView(deviceWorkPadView);

            ((IEventLogPadView)View).EventLogs += EventLogPadVM_EventLogs;
        }


        #region Methods
        internal void EventLogPadVM_EventLogs(object sender, EventLogRequestArgs e)
        {
            // Runs when the background request finishes; Result is read only when Error is null.
            RunWorkerCompletedEventHandler evtLogRequest = (s, a) =>
            {
                if (a.Error == null)
                {
                    var eventLogResponse = (EventLogResponse)a.Result;
                    ((IEventLogPadView)View).EventLogResponse(eventLogResponse);
                }
                else
                {
                    View.Error(a.Error.Message);
                }
            };

            // A new service object is created for each request, and the handler above receives the
            // outcome.
            new RemoteMellalioService(Device).EventLogRequest(evtLogRequest, e.EventLogRequest);
        }

        public void ShowEventLogs(IEnumerable<EventLogInfoData> eventLogs)
        {
            ((IEventLogPadView)View).DisplayEventLogInformation(eventLogs);
        }

        public void OnViewClosed(Action action)
        {
            // Each call adds another handler, so registering twice runs the action twice on close.
            View.Closed += (s, e) =>
            {
                // A null action is allowed and simply does nothing.
                action?.Invoke();
            };
        }

        #endregion Methods
    }
}
