/*
 * Devices the monitor knows; JSON carries these by name, not number.
 */
namespace Dalvitix.KktMonitor.Core;

public enum KktManufacturer { Atol, Poscenter }
