namespace Zallevia.ToolSuite.TopologyEditor.Views
{
    //This enum is necessary to differentiate in which direction a port points, 
    //so that the correct path is generated or lines could be calculated in PathFinder
    public enum ConnectorOutDirection
    {
        /// <summary>
        /// None marks a port with no set direction. The other four values give the side the line
        /// leaves from.
        /// </summary>
        None, Left, Up, Right, Down
    }
}
