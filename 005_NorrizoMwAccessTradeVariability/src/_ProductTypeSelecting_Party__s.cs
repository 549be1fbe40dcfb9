/*
 * Owns the two per-document party instances for one extension instance. Both are created in the
 * constructor, so the party indexer always finds A and B until Delete. A second indexer maps a
 * legal-entity name back to its Party. Delete removes B and then A before dropping the dictionary
 * and the owner reference.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	using System.Collections.Generic;

	public class _ProductTypeSelecting_Party__s
	{
		public _ProductTypeSelecting_ _ProductTypeSelecting_;
		
		Dictionary<Party, _ProductTypeSelecting_Party__> dico = new Dictionary<Party, _ProductTypeSelecting_Party__>();
		
		public _ProductTypeSelecting_Party__ this[Party party]
		{
			get
			{
				switch (party)
				{
					case Party.A:
						return this.dico[Party.A];

					case Party.B:
						return this.dico[Party.B];

					default:
						throw new System.NotSupportedException("Unexpected type of Party.");
				}
			}
		}

		/// <summary>
		/// Party A is checked first, so a name shared by both parties returns A. A name matching
		/// neither throws a plain Exception.
		/// </summary>
		public Party this[string legalEntityNameValue]
		{
			get
			{
				if (this.dico[Party.A]._Party_.LegalEntityName.Value == legalEntityNameValue)
				{
					return Party.A;
				}
				else if (this.dico[Party.B]._Party_.LegalEntityName.Value == legalEntityNameValue)
				{
					return Party.B;
				}
				else
				{
					throw new System.Exception();
				}
			}
		}

		public _ProductTypeSelecting_Party__s(_ProductTypeSelecting_ _productTypeSelecting_)
		{
			this._ProductTypeSelecting_ = _productTypeSelecting_;

			this.dico[Party.A] = new _ProductTypeSelecting_Party__(this._ProductTypeSelecting_, Party.A);
			this.dico[Party.B] = new _ProductTypeSelecting_Party__(this._ProductTypeSelecting_, Party.B);
		}

		public void Delete()
		{
			this.dico[Party.B].Delete();
			this.dico[Party.A].Delete();
			// After this, any indexer call throws NullReferenceException.
			this.dico = null;

			this._ProductTypeSelecting_ = null;
		}
	}
} // End of namespace
