#region # using statements #

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;
using RenmeVel.Terminal3.Core;
using System.Drawing;
using ZedGraph;

#endregion

namespace RenmeVel.Terminal3.GraphWindow
{
    public partial class GraphWindow : PortWindow
    {
        #region # constructor #

        public GraphWindow() : base("Graph", true)
        {
            InitializeComponent();
            this.InitializeGraphPane();
        }

        #endregion

        #region # methods #

        /// <summary>
        /// This method is called in GraphWindow's constructor to initialize the
        /// properties of the graph's pane.
        /// </summary>
        private void InitializeGraphPane()
        {
            // The starting axis range is 0 to 10 on both X and Y.
            this.graph.GraphPane.XAxis.Scale.Min = 0;
            this.graph.GraphPane.XAxis.Scale.Max = 10;
            this.graph.GraphPane.YAxis.Scale.Min = 0;
            this.graph.GraphPane.YAxis.Scale.Max = 10;
            this.graph.GraphPane.Y2Axis.IsVisible = false;
            this.graph.GraphPane.Title.IsVisible = false;
            this.graph.GraphPane.Legend.IsVisible = false;
        }

        public override void AddTerminalPort(TerminalPort port)
        {
            base.AddTerminalPort(port);
            // Each port gets one curve labelled with its PortName. That label is the key used
            // later to find the curve for colour changes, renames and incoming data. The curve
            // starts with no points.
            this.graph.GraphPane.AddCurve(port.PortName, null, port.Color);
        }

        public override void RemoveTerminalPort(TerminalPort port)
        {
            base.RemoveTerminalPort(port);
            // The curve is found by the port's current name, so it must still match the label
            // given when the port was added.
            this.graph.GraphPane.CurveList.Remove(this.graph.GraphPane.CurveList[port.PortName]);
        }

        /// <summary>
        /// This method is called by the base class to update each graph's port
        /// after one of it's properties is changed.
        /// </summary>
        /// <param name="port">The port object whose property was changed.</param>
        /// <param name="propertyName">The name of the property that was changed.</param>
        protected override void OnTerminalPortPropertyChanged(TerminalPort port, string propertyName)
        {
            if (propertyName == "Color")
            {
                // Find the corresponding curve in the graph's curve list and change
                // its color.
                this.graph.GraphPane.CurveList[port.PortName].Color = port.Color;
            }

            if (propertyName == "PortName")
            {
                // Find the corresponding curve in the graph's curve list and change
                // it to match the port's PortName property.
                CurveItem curve = this.graph.GraphPane.CurveList[port.PreviousPortName];
                // Curves are looked up by their label, so a rename removes the curve found under
                // the previous name and adds a new one under the new name. Its existing points are
                // handed over, so the plotted history is kept.
                this.graph.GraphPane.CurveList.Remove(curve);
                this.graph.GraphPane.AddCurve(port.PortName, curve.Points, port.Color);
            }

            // Call the base class's original routine.
            base.OnTerminalPortPropertyChanged(port, propertyName);
        }

        /// <summary>
        /// Handles the DataReceived event of the ports.
        /// This method is invoked by the port to which it is subscribed when its'
        /// respective serial port object receives a serial data event.
        /// </summary>
        /// <param name="sender">The port object that contains the serial port which
        /// received the serial data event.</param>
        /// <param name="e">Serial data event arguments.</param>
        protected override void OnPortDataReceived(object sender, DataEventArgs e)
        {
            string[] coordinates = e.Data.Split(',');
            double x, y;
            // Curves are keyed by port name, so this lookup only finds a curve while the port's
            // curve label still matches its current PortName. A message that does not start with
            // two comma-separated numbers adds no point. Text after the second comma is ignored.
            if (coordinates.Length > 1 && Double.TryParse(coordinates[0], out x) && Double.TryParse(coordinates[1], out y))
                this.graph.GraphPane.CurveList[(sender as TerminalPort).PortName].AddPoint(x, y);
            // Adding a point does not repaint the control, so the chart is invalidated to show the
            // new data.
            this.graph.Invalidate();
            base.OnPortDataReceived (sender, e);
        }
        #endregion
    }
}
