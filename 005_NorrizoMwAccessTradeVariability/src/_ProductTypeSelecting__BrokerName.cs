/*
 * Two string properties of the extension instance, bound to the BrokerName and MessageText
 * definitions read from the owner's TypedExtension. Each keeps a back-reference to its owner and
 * clears it in Delete before running the base cleanup.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class _ProductTypeSelecting__BrokerName : TypedPropertyInstance_String
	{
		public _ProductTypeSelecting_ _ProductTypeSelecting_;

		public _ProductTypeSelecting__BrokerName(_ProductTypeSelecting_ _productTypeSelecting_)
		: base(_productTypeSelecting_, _productTypeSelecting_.TypedExtension.BrokerName)
		{
			this._ProductTypeSelecting_ = _productTypeSelecting_;
		}

		/// <summary>
		/// The reference is cleared before base.Delete, matching the other property classes.
		/// </summary>
		public override void Delete()
		{
			this._ProductTypeSelecting_ = null;

			base.Delete();
		}
	}
	
	public class _ProductTypeSelecting__MessageText : TypedPropertyInstance_String
	{
		public _ProductTypeSelecting_ _ProductTypeSelecting_;

		public _ProductTypeSelecting__MessageText(_ProductTypeSelecting_ _productTypeSelecting_)
		: base(_productTypeSelecting_, _productTypeSelecting_.TypedExtension.MessageText)
		{
			this._ProductTypeSelecting_ = _productTypeSelecting_;
		}

		public override void Delete()
		{
			this._ProductTypeSelecting_ = null;

			base.Delete();
		}
	}
} // End of namespace
