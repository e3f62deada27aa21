namespace priritix {
    /// <summary>
    /// SESSION_OPERATIONS enumeration values are used by the server to track the
    /// current operation being used by the session: normal, record, or
    /// playback.
    /// @ingroup ServerKeywords
    /// </summary>
    public enum SESSION_OPERATIONS { 
	/// <summary>
	/// Implicitly zero, so an unset or default value means normal operation.
	/// </summary>
	SO_NORMAL,
	SO_RECORD,
	SO_PLAYBACK,
    };
}
