namespace RenmeVel.Terminal3.GraphWindow
{
    partial class GraphWindow
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected ZedGraph.ZedGraphControl graph;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphWindow));
            this.graph = new ZedGraph.ZedGraphControl();
            this.topPanel.SuspendLayout();
            this.propertyHeaderPanel.SuspendLayout();
            this.propertyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboData
            // 
            this.cboData.Size = new System.Drawing.Size(646, 21);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(723, 28);
            // 
            // btnCrlf
            // 
            this.btnCrlf.Location = new System.Drawing.Point(775, 27);
            // 
            // topPanel
            // 
            this.topPanel.Size = new System.Drawing.Size(824, 54);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.Images.SetKeyName(0, "Green");
            this.imageList.Images.SetKeyName(1, "Red");
            this.imageList.Images.SetKeyName(2, "Blue");
            // 
            // propertyGrid
            // 
            this.propertyGrid.Size = new System.Drawing.Size(194, 384);
            // 
            // propertyPanel
            // 
            this.propertyPanel.Location = new System.Drawing.Point(630, 54);
            this.propertyPanel.Size = new System.Drawing.Size(194, 408);
            // 
            // graph
            // 
            this.graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graph.Location = new System.Drawing.Point(0, 54);
            this.graph.Name = "graph";
            this.graph.ScrollMaxX = 0D;
            this.graph.ScrollMaxY = 0D;
            this.graph.ScrollMaxY2 = 0D;
            this.graph.ScrollMinX = 0D;
            this.graph.ScrollMinY = 0D;
            this.graph.ScrollMinY2 = 0D;
            this.graph.Size = new System.Drawing.Size(630, 408);
            this.graph.TabIndex = 7;
            // 
            // GraphWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 462);
            this.Controls.Add(this.graph);
            this.Name = "GraphWindow";
            this.TabText = "Graph";
            this.Text = "Graph";
            this.Controls.SetChildIndex(this.topPanel, 0);
            this.Controls.SetChildIndex(this.propertyPanel, 0);
            this.Controls.SetChildIndex(this.graph, 0);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.propertyHeaderPanel.ResumeLayout(false);
            this.propertyPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
