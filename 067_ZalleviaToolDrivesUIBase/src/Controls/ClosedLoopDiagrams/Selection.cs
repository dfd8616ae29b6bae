namespace Zallevia.Tool.Drives.UIBase.Controls.ClosedLoopDiagrams 
{
    /// <summary>
    /// Describes the elements a diagram can have
    /// </summary>
    public enum Selection
    {
        /// <summary>Position Controller</summary>
        PositionController,

        /// <summary>Velocity Controller</summary>
        VelocityController,

        /// <summary>Current Controller</summary>
        CurrentController,

        /// <summary>Feed Forward</summary>
        FeedForward,

        /// <summary>Motor</summary>
        Motor,

        /// <summary>Velocity Filter</summary>
        VelocityFilter,

        /// <summary>Encoder</summary>
        Encoder,

        /// <summary>No element selected</summary>
        None
    };
}
