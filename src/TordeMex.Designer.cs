namespace DormeLor
{
    public partial class TordeMex
    {
        /// <summary>
        /// <para>RU:</para>
        /// Стиль штриха для отрисовки границы элемента управления.
        /// <para>EN:</para>
        /// The stroke style for drawing the control's border.
        /// </summary>
        public enum TordeMexBorderDashStyle
        {
            Solid,
            Dash,
            Dot,
            DashDot,
            DashDotDot
        }

        /// <summary>
        /// <para>RU:</para>
        /// Переопределение базового деструктора.
        /// <para>EN:</para>
        /// Redefining the base destructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
