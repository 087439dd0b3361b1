namespace ControlDesk.BusNavigatorInterfacesCD
{
	/// <summary>
    /// This enumeration lists the Ids of the help topics for CD.
	/// </summary>
	public enum ControlDeskHelpId
    {
		/// <summary>
		/// Explicit, non-sequential values; keep each equal to its help topic ID.
		/// </summary>
		HIDD_SELECTOPEN_CAN_CONFIGURATION_DIALOG	= 2003,
		HIDD_OPEN_CAN_CONFIGURATION_DIALOG			= 2005
	};
}
