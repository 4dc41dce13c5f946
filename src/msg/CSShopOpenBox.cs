namespace msg {
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"CSShopOpenBox")]
	public class CSShopOpenBox : Utils.msg_base {
	
		public CSShopOpenBox() {}
		
		private int _boxIndex;
		/// <summary>
		/// Written even when 0, as IsRequired is set.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"boxIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int boxIndex {
			get {return _boxIndex;}
			set {_boxIndex = value;}
		}
		public int getBoxIndex()
		{
			return boxIndex;
		}
		
		public void setBoxIndex(int value)
		{
			_boxIndex = value;
		}
		
		public override int _msgid() {
				// Written as the frame's id, ahead of the body.
				return 3041;
		}
	
	}
	
}
