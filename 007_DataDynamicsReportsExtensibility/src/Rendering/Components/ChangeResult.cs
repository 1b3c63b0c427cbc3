/*
 * Pairs a ChangeType with an optional IAction in an immutable value, built through one of two
 * constructors or the None shortcut.
 */
using System;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public struct ChangeResult
	{
		private readonly ChangeType changeType;
        private readonly IAction action;

        /// <summary>
        /// Leaves the action null by chaining to the two-argument constructor.
        /// </summary>
        public ChangeResult(ChangeType changeType)
            : this(null, changeType)
        {
        }

        public ChangeResult(IAction action, ChangeType changeType)
        {
            this.action = action;
            this.changeType = changeType;
        }

        public ChangeType ChangeType
        {
            get
            {
                return changeType;
            }
        }

		public IAction Action
		{
			get
            {
                return action;
            }
        }

		/// <summary>
		/// Builds a new value on each call, with ChangeType.None and a null action. Because None is
		/// the enum's first member, this equals default(ChangeResult) field for field.
		/// </summary>
		public static ChangeResult None
		{
			get
			{
				return new ChangeResult(ChangeType.None);
            }
        }
    }
}
