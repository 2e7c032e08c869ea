namespace Common
{
	public partial class Parameters
	{
		public partial class Param
		{
			/// <summary>
			/// 接続先の一覧
			/// 接続先設定画面で選択・入力された接続先を、最後に接続した日時とともに保持する
			/// </summary>
			public ClientCollection ClientCollection { get; set; } = new ClientCollection();
		}
	}
}
