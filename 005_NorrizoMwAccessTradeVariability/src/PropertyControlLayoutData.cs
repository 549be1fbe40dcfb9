/*
 * Holds where one control sits: its tab page, its tab order, and the size and position of its
 * label and its box, all as public fields that layout instances copy, derive and pass around.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class PropertyControlLayoutData {
		public TabPageControlManagerInstance TabPageControlManagerInstance;
		public int TabIndex;
		public int Label_Width;
		public int Label_Height;
		public int Label_X;
		public int Label_Y;
		public	int Box_Width;
		public	int Box_Height;
		public	int Box_X;
		public	int Box_Y;
		/// <summary>
		/// Sets every integer to -1 and the tab page to null, so -1 marks a value not yet given;
		/// the other constructor copies its ten arguments unchanged.
		/// </summary>
		public PropertyControlLayoutData() {
						this.TabPageControlManagerInstance	= null;
			this.TabIndex		= -1;
						  this.Label_Width	= -1;
						  this.Label_Height	= -1;
						  this.Label_X		= -1;
						  this.Label_Y		= -1;
						  this.Box_Width	= -1;
						  this.Box_Height	= -1;
						  this.Box_X		= -1;
						  this.Box_Y		= -1;
		}
		public PropertyControlLayoutData(TabPageControlManagerInstance tabPageControlManagerInstance, int tabIndex, int label_Width, int label_Height, int label_X, int label_Y, int box_Width, int box_Height, int box_X, int box_Y) {
			this.     TabPageControlManagerInstance = tabPageControlManagerInstance;
			this.     TabIndex		= tabIndex      ;
			this.Label_Width	= label_Width	;
			this.Label_Height	= label_Height	;
			this.Label_X		= label_X		;
			this.Label_Y		= label_Y		;
			this.Box_Width	= box_Width	;
			this.Box_Height	= box_Height	;
			this.Box_X		= box_X			;
			this.Box_Y		= box_Y			;
		}
	}
}
