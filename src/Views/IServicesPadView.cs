using System;
using System.Collections.Generic;
using System.ServiceProcess;

using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Tray.Core;

namespace AlveNix.Mellalio.Tray.Views {
	/// <summary>Provides information about services.</summary>
	interface IServicesPadView {
		/// <summary>Displays current list of available services.</summary>
		void DisplayServiceInformation(IEnumerable<ServiceInfoData> serviceInfoData);

		/// <summary>Displays that service status is pending.</summary>
		void DisplayProgress(bool visible, ServiceInfoData service, ServiceControllerStatus status);

		/// <summary>
		/// Raised when the user asks to start, stop or otherwise change a service state; pending
		/// progress is shown through DisplayProgress.
		/// </summary>
		event EventHandler<ServiceStatusArgs> ServiceStatusChanged;
		/// <summary>
		/// Raised when a service property such as its start mode is edited, separate from state
		/// changes.
		/// </summary>
		event EventHandler<ServicePropertyArgs> ServicePropertyChanged;

		/// <summary>
		/// Shows a failure message for a service operation.
		/// </summary>
		void Error(string message);
	}
}
