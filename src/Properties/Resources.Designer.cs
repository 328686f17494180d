using System.Drawing;
using System.Resources;

namespace MulSync.Properties
{
	/// <summary>
	///   localized string.
	/// </summary>
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal class Resources
	{

		private static global::System.Resources.ResourceManager resourceMan;
		private static global::System.Globalization.CultureInfo resourceCulture;

		internal Resources()
		{
		}

		/// <summary>
		///   キャッシュされている ResourceManager インスタンスを返します。このクラスによって使用されます。
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
					if (object.ReferenceEquals(resourceMan, null))
					{
						global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MulSync.Properties.Resources", typeof(Resources).Assembly);
						resourceMan = temp;
					}
					return resourceMan;
			}
		}

		/// <summary>
		///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
		///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
					return resourceCulture;
			}
			set
			{
					resourceCulture = value;
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap AllCheck_15
		{
			get
			{
					object obj = ResourceManager.GetObject("AllCheck_15", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap AllCheck_2
		{
			get
			{
					object obj = ResourceManager.GetObject("AllCheck_2", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap Check
		{
			get
			{
					object obj = ResourceManager.GetObject("Check", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap Check_15
		{
			get
			{
					object obj = ResourceManager.GetObject("Check_15", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap Check_2
		{
			get
			{
					object obj = ResourceManager.GetObject("Check_2", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap Compare_1
		{
			get
			{
					object obj = ResourceManager.GetObject("Compare_1", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap Compare_15
		{
			get
			{
					object obj = ResourceManager.GetObject("Compare_15", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap Compare_2
		{
			get
			{
					object obj = ResourceManager.GetObject("Compare_2", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap Copy_15
		{
			get
			{
					object obj = ResourceManager.GetObject("Copy_15", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap Copy_2
		{
			get
			{
					object obj = ResourceManager.GetObject("Copy_2", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap Delete_15
		{
			get
			{
					object obj = ResourceManager.GetObject("Delete_15", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap Delete_2
		{
			get
			{
					object obj = ResourceManager.GetObject("Delete_2", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap Keep_15
		{
			get
			{
					object obj = ResourceManager.GetObject("Keep_15", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap Keep_2
		{
			get
			{
					object obj = ResourceManager.GetObject("Keep_2", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap Left_15
		{
			get
			{
					object obj = ResourceManager.GetObject("Left_15", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap Left_2
		{
			get
			{
					object obj = ResourceManager.GetObject("Left_2", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap LeftOpen_15
		{
			get
			{
					object obj = ResourceManager.GetObject("LeftOpen_15", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap LeftOpen_2
		{
			get
			{
					object obj = ResourceManager.GetObject("LeftOpen_2", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap LeftProperty_15
		{
			get
			{
					object obj = ResourceManager.GetObject("LeftProperty_15", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap LeftProperty_2
		{
			get
			{
					object obj = ResourceManager.GetObject("LeftProperty_2", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   中止 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesAborted
		{
			get
			{
					return ResourceManager.GetString("mesAborted", resourceCulture);
			}
		}

		/// <summary>
		///   新規設定 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesAddSetting
		{
			get
			{
					return ResourceManager.GetString("mesAddSetting", resourceCulture);
			}
		}

		/// <summary>
		///   すでにその名前の設定が存在します。 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesAlreadyExists
		{
			get
			{
					return ResourceManager.GetString("mesAlreadyExists", resourceCulture);
			}
		}

		/// <summary>
		///   設定ファイルが開けませんでした。 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesCantOpenFile
		{
			get
			{
					return ResourceManager.GetString("mesCantOpenFile", resourceCulture);
			}
		}

		/// <summary>
		///   ファイルが開けませんでした。 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesCantOpenItem
		{
			get
			{
					return ResourceManager.GetString("mesCantOpenItem", resourceCulture);
			}
		}

		/// <summary>
		///   チェックしました に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesCheckConnection
		{
			get
			{
					return ResourceManager.GetString("mesCheckConnection", resourceCulture);
			}
		}

		/// <summary>
		///   ファイル・フォルダを{0}にしますか?
		///
		///フォルダはその配下が空の場合のみ該当になります。

		///システムフォルダなどで操作に失敗したものは処理されない場合がありますので、{1}を確認して再度実行してください。
		///詳しくはヘルプをご覧ください。
		/// </summary>
		internal static string mesCheckItems
		{
			get
			{
					return ResourceManager.GetString("mesCheckItems", resourceCulture);
			}
		}

		/// <summary>
		///   全てのファイル・フォルダを{0}にしますか?

		///隠しファイルなどを{0}にしたい場合は一覧で行を右クリックして［隠しファイル表示、システムファイル表示のチェック設定を適用］を選択してください。
		/// </summary>
		internal static string mesCheckItemsAll
		{
			get
			{
					return ResourceManager.GetString("mesCheckItemsAll", resourceCulture);
			}
		}

		/// <summary>
		///   差分 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesCompare
		{
			get
			{
					return ResourceManager.GetString("mesCompare", resourceCulture);
			}
		}

		/// <summary>
		///   完了 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesCompleted
		{
			get
			{
					return ResourceManager.GetString("mesCompleted", resourceCulture);
			}
		}

		/// <summary>
		///   設定内容が変更されています。

		///保存しますか? に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesConfirmSettingChange
		{
			get
			{
					return ResourceManager.GetString("mesConfirmSettingChange", resourceCulture);
			}
		}

		/// <summary>
		///   同名ファイルなどで競合が発生しました。続行しますか? に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesConfrict
		{
			get
			{
					return ResourceManager.GetString("mesConfrict", resourceCulture);
			}
		}

		/// <summary>
		///   設定を作成しました に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesCreateSetting
		{
			get
			{
					return ResourceManager.GetString("mesCreateSetting", resourceCulture);
			}
		}

		/// <summary>
		///   に、設定群を登録しました に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesCreateSettingsSet
		{
			get
			{
					return ResourceManager.GetString("mesCreateSettingsSet", resourceCulture);
			}
		}

		/// <summary>
		///   削除 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesDelete
		{
			get
			{
					return ResourceManager.GetString("mesDelete", resourceCulture);
			}
		}

		/// <summary>
		///   設定を削除しました に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesDeleteSetting
		{
			get
			{
					return ResourceManager.GetString("mesDeleteSetting", resourceCulture);
			}
		}

		/// <summary>
		///   デバイスが用意されていません。 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesDriveNotReady
		{
			get
			{
					return ResourceManager.GetString("mesDriveNotReady", resourceCulture);
			}
		}

		/// <summary>
		///   詳細設定 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesEditDetail
		{
			get
			{
					return ResourceManager.GetString("mesEditDetail", resourceCulture);
			}
		}

		/// <summary>
		///   エラー に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesError
		{
			get
			{
					return ResourceManager.GetString("mesError", resourceCulture);
			}
		}

		/// <summary>
		///   エラー報告のデータ保存に失敗しました に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesErrorReportFailed
		{
			get
			{
					return ResourceManager.GetString("mesErrorReportFailed", resourceCulture);
			}
		}

		/// <summary>
		///   復旧しましたので、MulSyncを再度起動して設定を再確認してください。{0}作業情報は{1}
		/// </summary>
		internal static string mesErrorReportMask
		{
			get
			{
					return ResourceManager.GetString("mesErrorReportMask", resourceCulture);
			}
		}

		/// <summary>
		///   MulSyncでエラーが発生しました に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesErrorReportTitle
		{
			get
			{
					return ResourceManager.GetString("mesErrorReportTitle", resourceCulture);
			}
		}

		/// <summary>
		///   ファイル名の完全一致 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesExactMatch
		{
			get
			{
					return ResourceManager.GetString("mesExactMatch", resourceCulture);
			}
		}

		/// <summary>
		///   閉じる に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesExit
		{
			get
			{
					return ResourceManager.GetString("mesExit", resourceCulture);
			}
		}

		/// <summary>
		///   ファイルのコピーに失敗しました に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesFileCopyFailed
		{
			get
			{
					return ResourceManager.GetString("mesFileCopyFailed", resourceCulture);
			}
		}

		/// <summary>
		///   ファイル除外条件 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesFileExcludeCondition
		{
			get
			{
					return ResourceManager.GetString("mesFileExcludeCondition", resourceCulture);
			}
		}

		/// <summary>
		///   フォルダ除外条件 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesFolderExcludeCondition
		{
			get
			{
					return ResourceManager.GetString("mesFolderExcludeCondition", resourceCulture);
			}
		}

		/// <summary>
		///   ⇒ に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesFromTo
		{
			get
			{
					return ResourceManager.GetString("mesFromTo", resourceCulture);
			}
		}

		/// <summary>
		///   設定内容 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesGroupBoxSetting
		{
			get
			{
					return ResourceManager.GetString("mesGroupBoxSetting", resourceCulture);
			}
		}

		/// <summary>
		///   設定内容*修正あり に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesGroupBoxSettingChanged
		{
			get
			{
					return ResourceManager.GetString("mesGroupBoxSettingChanged", resourceCulture);
			}
		}

		/// <summary>
		///   コピー元を入力してください に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesInputSource
		{
			get
			{
					return ResourceManager.GetString("mesInputSource", resourceCulture);
			}
		}

		/// <summary>
		///   コピー先を入力してください に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesInputTarget
		{
			get
			{
					return ResourceManager.GetString("mesInputTarget", resourceCulture);
			}
		}

		/// <summary>
		///   件 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesItems
		{
			get
			{
					return ResourceManager.GetString("mesItems", resourceCulture);
			}
		}

		/// <summary>
		///   残す に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesKeep
		{
			get
			{
					return ResourceManager.GetString("mesKeep", resourceCulture);
			}
		}

		/// <summary>
		///   名称で検索できます に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesMaskSetting
		{
			get
			{
					return ResourceManager.GetString("mesMaskSetting", resourceCulture);
			}
		}

		/// <summary>
		///   入力して設定を保存できます に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesNameTextbox
		{
			get
			{
					return ResourceManager.GetString("mesNameTextbox", resourceCulture);
			}
		}

		/// <summary>
		///   {0}が判定されていません に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesNoCheck
		{
			get
			{
					return ResourceManager.GetString("mesNoCheck", resourceCulture);
			}
		}

		/// <summary>
		///   元が指定されていません に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesNoSource
		{
			get
			{
					return ResourceManager.GetString("mesNoSource", resourceCulture);
			}
		}

		/// <summary>
		///   元・先の{0}フォルダがないので処理できません に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesNoSyncFileDIr
		{
			get
			{
					return ResourceManager.GetString("mesNoSyncFileDIr", resourceCulture);
			}
		}

		/// <summary>
		///   先が指定されていません に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesNoTarget
		{
			get
			{
					return ResourceManager.GetString("mesNoTarget", resourceCulture);
			}
		}

		/// <summary>
		///   元を開く に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesOpenFrom
		{
			get
			{
					return ResourceManager.GetString("mesOpenFrom", resourceCulture);
			}
		}

		/// <summary>
		///   設定を開きました に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesOpenSetting
		{
			get
			{
					return ResourceManager.GetString("mesOpenSetting", resourceCulture);
			}
		}

		/// <summary>
		///   の設定群を開きました に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesOpenSettingsSet
		{
			get
			{
					return ResourceManager.GetString("mesOpenSettingsSet", resourceCulture);
			}
		}

		/// <summary>
		///   先を開く に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesOpenTo
		{
			get
			{
					return ResourceManager.GetString("mesOpenTo", resourceCulture);
			}
		}

		/// <summary>
		///   設定ファイル{0}にログを保存しますか? に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesQuerySave
		{
			get
			{
					return ResourceManager.GetString("mesQuerySave", resourceCulture);
			}
		}

		/// <summary>
		///   以前の設定内容 でスタートすると、設定ファイルのパスが異なっても宛先が同じ場合は、それらをバックアップフォルダに移動し元ファイルを消してしまうという現象がたまに発生します
		///設定が変わったときに注意喚起するダイアログを出しますか? に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesQuerySettingChange
		{
			get
			{
					return ResourceManager.GetString("mesQuerySettingChange", resourceCulture);
			}
		}

		/// <summary>
		///   ネットワーク印付きファイルは、ネットワーク接続が確立した時点でコピーします に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesQueryWaitConnection
		{
			get
			{
					return ResourceManager.GetString("mesQueryWaitConnection", resourceCulture);
			}
		}

		/// <summary>
		///   正規表現 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesRegularExpression
		{
			get
			{
					return ResourceManager.GetString("mesRegularExpression", resourceCulture);
			}
		}

		/// <summary>
		///   名前を付けて設定を保存しました に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesSaveAsSetting
		{
			get
			{
					return ResourceManager.GetString("mesSaveAsSetting", resourceCulture);
			}
		}

		/// <summary>
		///   の設定群を別名で保存しました に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesSaveAsSettingsSet
		{
			get
			{
					return ResourceManager.GetString("mesSaveAsSettingsSet", resourceCulture);
			}
		}

		/// <summary>
		///   の設定群を保存しました に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesSaveSettingsSet
		{
			get
			{
					return ResourceManager.GetString("mesSaveSettingsSet", resourceCulture);
			}
		}

		/// <summary>
		///   先にファイルがあれば削除する に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesSetDelete
		{
			get
			{
					return ResourceManager.GetString("mesSetDelete", resourceCulture);
			}
		}

		/// <summary>
		///   元と先 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesSetFromTo
		{
			get
			{
					return ResourceManager.GetString("mesSetFromTo", resourceCulture);
			}
		}

		/// <summary>
		///   先にファイルがあれば残しておき、さらにコピーを行う に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesSetKeepBoth
		{
			get
			{
					return ResourceManager.GetString("mesSetKeepBoth", resourceCulture);
			}
		}

		/// <summary>
		///   設定を下に下げました に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesSettingDown
		{
			get
			{
					return ResourceManager.GetString("mesSettingDown", resourceCulture);
			}
		}

		/// <summary>
		///   設定内容が変更されているので設定群情報の更新ができません。 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesSettingSetChanged
		{
			get
			{
					return ResourceManager.GetString("mesSettingSetChanged", resourceCulture);
			}
		}

		/// <summary>
		///   設定を上に上げました に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesSettingUp
		{
			get
			{
					return ResourceManager.GetString("mesSettingUp", resourceCulture);
			}
		}

		/// <summary>
		///   先⇒元 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesSetToFrom
		{
			get
			{
					return ResourceManager.GetString("mesSetToFrom", resourceCulture);
			}
		}

		/// <summary>
		///   共有フォルダが指定できません。コマンドラインからファイルを指定してください。 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesSharedFolderError
		{
			get
			{
					return ResourceManager.GetString("mesSharedFolderError", resourceCulture);
			}
		}

		/// <summary>
		///   元を右クリックで、プロパティを表示できます に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesShowFromProperty
		{
			get
			{
					return ResourceManager.GetString("mesShowFromProperty", resourceCulture);
			}
		}

		/// <summary>
		///   ヘルプ に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesShowHelp
		{
			get
			{
					return ResourceManager.GetString("mesShowHelp", resourceCulture);
			}
		}

		/// <summary>
		///   先を右クリックで、プロパティを表示できます に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesShowToProperty
		{
			get
			{
					return ResourceManager.GetString("mesShowToProperty", resourceCulture);
			}
		}

		/// <summary>
		///   バージョン情報 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesShowVersion
		{
			get
			{
					return ResourceManager.GetString("mesShowVersion", resourceCulture);
			}
		}

		/// <summary>
		///   一部のファイルのコピーに失敗しました に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesSomeCopyFailed
		{
			get
			{
					return ResourceManager.GetString("mesSomeCopyFailed", resourceCulture);
			}
		}

		/// <summary>
		///   元 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesSource
		{
			get
			{
					return ResourceManager.GetString("mesSource", resourceCulture);
			}
		}

		/// <summary>
		///   元を選んでください に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesSourceSelect
		{
			get
			{
					return ResourceManager.GetString("mesSourceSelect", resourceCulture);
			}
		}

		/// <summary>
		///   Ctrl+V⇒右クリック に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesSourceTextBox
		{
			get
			{
					return ResourceManager.GetString("mesSourceTextBox", resourceCulture);
			}
		}

		/// <summary>
		///   設定内容を下のテキストボックスで保存できます に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesSpecifyName
		{
			get
			{
					return ResourceManager.GetString("mesSpecifyName", resourceCulture);
			}
		}

		/// <summary>
		///   コピー元のフォルダを指定してください に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesSpecifySource
		{
			get
			{
					return ResourceManager.GetString("mesSpecifySource", resourceCulture);
			}
		}

		/// <summary>
		///   {0}内で指定してください に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesSpecifySyncTarget
		{
			get
			{
					return ResourceManager.GetString("mesSpecifySyncTarget", resourceCulture);
			}
		}

		/// <summary>
		///   コピー先のフォルダを指定してください に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesSpecifyTarget
		{
			get
			{
					return ResourceManager.GetString("mesSpecifyTarget", resourceCulture);
			}
		}

		/// <summary>
		///   開始 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesStartSync
		{
			get
			{
					return ResourceManager.GetString("mesStartSync", resourceCulture);
			}
		}

		/// <summary>
		///   下位フォルダを適用 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesSubFolderSync
		{
			get
			{
					return ResourceManager.GetString("mesSubFolderSync", resourceCulture);
			}
		}

		/// <summary>
		///   同期予約の情報ファイルに書き込めませんでした に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesSyncFileWriteFailed
		{
			get
			{
					return ResourceManager.GetString("mesSyncFileWriteFailed", resourceCulture);
			}
		}

		/// <summary>
		///   先 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesTarget
		{
			get
			{
					return ResourceManager.GetString("mesTarget", resourceCulture);
			}
		}

		/// <summary>
		///  先の状態確認に失敗しました に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesTargetCheckFailed
		{
			get
			{
					return ResourceManager.GetString("mesTargetCheckFailed", resourceCulture);
			}
		}

		/// <summary>
		///   先を選んでください に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesTargetSelect
		{
			get
			{
					return ResourceManager.GetString("mesTargetSelect", resourceCulture);
			}
		}

		/// <summary>
		///   先・元の特性に従って存在確認を行います に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesTargetSetting
		{
			get
			{
					return ResourceManager.GetString("mesTargetSetting", resourceCulture);
			}
		}

		/// <summary>
		///   Dドライブをコピー先にする場合「?:\?」と入力します に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesTargetTextBox
		{
			get
			{
					return ResourceManager.GetString("mesTargetTextBox", resourceCulture);
			}
		}

		/// <summary>
		///   元⇒先 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesToFrom
		{
			get
			{
					return ResourceManager.GetString("mesToFrom", resourceCulture);
			}
		}

		/// <summary>
		///   設定を変更しました に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesUpdateSetting
		{
			get
			{
					return ResourceManager.GetString("mesUpdateSetting", resourceCulture);
			}
		}

		/// <summary>
		///   文字列の一部だけで検索できます に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string mesWildcard
		{
			get
			{
					return ResourceManager.GetString("mesWildcard", resourceCulture);
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap Right_15
		{
			get
			{
					object obj = ResourceManager.GetObject("Right_15", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap Right_2
		{
			get
			{
					object obj = ResourceManager.GetObject("Right_2", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap RightOpen_15
		{
			get
			{
					object obj = ResourceManager.GetObject("RightOpen_15", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap RightOpen_2
		{
			get
			{
					object obj = ResourceManager.GetObject("RightOpen_2", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap RightProperty_15
		{
			get
			{
					object obj = ResourceManager.GetObject("RightProperty_15", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   bitmap に似たローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap RightProperty_2
		{
			get
			{
					object obj = ResourceManager.GetObject("RightProperty_2", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
			}
		}
	}
}
