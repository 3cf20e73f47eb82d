/*
 * Byte-backed states of an operation: in progress, done or faulted.
 */
namespace AlveNix.Mellalio.Tray.Views {
	enum OperationStatus : byte {
		InProgress,
		Done,
		Fault
	}
}
