namespace Pelberen.Windows.Controls.LineGraph
{
    /// <summary>
    /// A method to invoke for the graph.
    /// </summary>
    public delegate void MethodInvoker();
}
