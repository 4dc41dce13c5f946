/*
 * Defines a protobuf message that carries a list of entries, each pairing an int sn with an int
 * leftTime. The list is created once and only exposed through a getter, so entries are added to it
 * in place, and protobuf-net fills that same instance when reading.
 */
namespace msg {
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"SCCommonGoodHitLeftTime")]
	public class SCCommonGoodHitLeftTime : Utils.msg_base {
	
		public SCCommonGoodHitLeftTime() {}
		
	
		
		
		private readonly System.Collections.Generic.List<SCCommonGoodHitLeftTime.DCommonGoodHit> _leftTimes = new System.Collections.Generic.List<SCCommonGoodHitLeftTime.DCommonGoodHit>();
		[global::ProtoBuf.ProtoMember(1, Name=@"leftTimes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<SCCommonGoodHitLeftTime.DCommonGoodHit> leftTimes{
			get {return _leftTimes;}
		}
		
		/// <summary>
		/// Returns the fixed id 3045 for this message type.
		/// </summary>
		public override int _msgid() {
				return 3045;
		}
			
		//message define
		[System.Serializable]
		[global::ProtoBuf.ProtoContract(Name=@"DCommonGoodHit")]
		public class DCommonGoodHit : Utils.msg_base {
		
		public DCommonGoodHit() {}
		
			private int _sn;
			/// <summary>
			/// IsRequired makes protobuf-net write the field even when it is 0. TwosComplement uses
			/// plain varints, so a negative value takes ten bytes.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int sn {
				get {return _sn;}
				set {_sn = value;}
			}
			public int getSn()
			{
				return sn;
			}
			
			public void setSn(int value)
			{
				// Writes the backing field directly, with the same effect as the sn property
				// setter.
				_sn = value;
			}
			private int _leftTime;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"leftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int leftTime {
				get {return _leftTime;}
				set {_leftTime = value;}
			}
			public int getLeftTime()
			{
				return leftTime;
			}
			
			public void setLeftTime(int value)
			{
				_leftTime = value;
			}
	
		}
	
	}
	
}
