namespace msg {
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"CSShopBuyCommonGoods")]
	public class CSShopBuyCommonGoods : Utils.msg_base {
	
		public CSShopBuyCommonGoods() {}
		
		private int _goodsId;
		/// <summary>
		/// IsRequired makes protobuf-net write the field even when it is 0. The field number, not
		/// the name, identifies it on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int goodsId {
			get {return _goodsId;}
			set {_goodsId = value;}
		}
		public int getGoodsId()
		{
			return goodsId;
		}
		
		public void setGoodsId(int value)
		{
			_goodsId = value;
		}
		private int _currencyType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"currencyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int currencyType {
			get {return _currencyType;}
			set {_currencyType = value;}
		}
		public int getCurrencyType()
		{
			return currencyType;
		}
		
		public void setCurrencyType(int value)
		{
			_currencyType = value;
		}
		
		public override int _msgid() {
				// Written as the frame's id, ahead of the body.
				return 3003;
		}
	
	}
	
}
