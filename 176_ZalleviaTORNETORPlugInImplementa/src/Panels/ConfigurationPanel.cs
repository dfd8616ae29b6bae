/*
 * Shows the controller and up to eight option card slots, binds the panel's combo boxes and
 * address text boxes to global variables, and lets the user select and remove cards. The
 * constructor loads the embedded bitmaps and builds two parallel eight-entry lists, picture boxes
 * and address boxes, whose index is the slot number. Once the service provider is attached, InitSP
 * subscribes to the option card array and the controller interface variable and calls UpdateCards.
 * UpdateCards redraws every slot from the global array and rewires the mouse handlers. The
 * selected slot index is shared by the click, arrow, button and remove code.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using Zallevia.Ide;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Commands;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.Interfaces.ControlInterface;
using Zallevia.TORNETOR.Interfaces.FirmwareInterface.IO;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls;
using device = Zallevia.TORNETOR.Interfaces.FirmwareInterface;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using GroupBox = Zallevia.EditorSDK.Forms.GroupBox;
using Button = Zallevia.EditorSDK.Forms.Button;
using Panel = Zallevia.EditorSDK.Forms.Panel;
using TextBox = Zallevia.EditorSDK.Forms.TextBox;
using Label = Zallevia.EditorSDK.Forms.Label;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels {

	/// <summary>共通関係の設定を行うためのパネルです。</summary>
	public class ConfigurationPanel : DrivesMainPage {

		#region private フィールド

		private GhostBox ghostBox1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>コントローラの概観図を表示するピクチャボックスです。</summary>
		private IndexedPictureBox controllerPictureBox;
		/// <summary>アドレス設定を行うグループボックスです。</summary>
		private GroupBox groupBoxControllerOptions;
		/// <summary>カードを追加するボタンです。</summary>
		private Button buttonAddCard;
		/// <summary>カードを削除するボタンです。</summary>
		private Button buttonRemoveCard;
		/// <summary>オプションカードの選択を行うコンボボックスです。</summary>
		private ComboPanel comboPanelOptionCardSelection;
		/// <summary>閲覧用のみのアドレス設定を行うパネルです。</summary>
		private Panel panelPicture;
		/// <summary>カード１を表示するピクチャボックスです。</summary>
		private IndexedPictureBox card1PictureBox;
		/// <summary>カード２を表示するピクチャボックスです。</summary>
		private IndexedPictureBox card2PictureBox;
		/// <summary>カード３を表示するピクチャボックスです。</summary>
		private IndexedPictureBox card3PictureBox;
		/// <summary>カード４を表示するピクチャボックスです。</summary>
		private IndexedPictureBox card4PictureBox;
		/// <summary>カード５を表示するピクチャボックスです。</summary>
		private IndexedPictureBox card5PictureBox;
		/// <summary>カード６を表示するピクチャボックスです。</summary>
		private IndexedPictureBox card6PictureBox;
		/// <summary>カード７を表示するピクチャボックスです。</summary>
		private IndexedPictureBox card7PictureBox;
		/// <summary>カード８を表示するピクチャボックスです。</summary>
		private IndexedPictureBox card8PictureBox;
		/// <summary>コントローラインターフェイスの選択を行うコンボボックスです。</summary>
		private ComboPanel comboPanelControlInterface;
		/// <summary>全てのオプションカードのピクチャボックスのリストです。</summary>
		private ArrayList optionCards;
		/// <summary>全てのオプションカードのアドレス表示のテキストボックスのリストです。</summary>
		private ArrayList cardAddresses;
		/// <summary>カードの選択を表す三角矢印のピクチャボックスです。</summary>
		private IndexedPictureBox arrowPictureBox;
		/// <summary>
		/// 現在選択されているカードのインデックス番号。
		/// </summary>
		private int selectedCardIndex = -1;
		
		/// <summary>空のカードの概観図を表示するビットマップです。</summary>
		private Bitmap emptyCardImage;
		/// <summary>I/Oカード（入力側）の概観図を表示するビットマップです。</summary>
		private Bitmap ioInCardImage;
		/// <summary>I/Oカード（出力側）の概観図を表示するビットマップです。</summary>
		private Bitmap ioOutCardImage;
		/// <summary>I/Oカード（入出力）の概観図を表示するビットマップです。</summary>
		private Bitmap ioInOutCardImage;
		/// <summary>Profibus DPカードの概観図を表示するビットマップです。</summary>
		private Bitmap profibusCardImage;
		/// <summary>エンコーダカードの概観図を表示するビットマップです。</summary>
		private Bitmap encoderCardImage;
		/// <summary>アナログ（電流モード）カードの概観図を表示するビットマップです。</summary>
		private Bitmap analogCurrentCardImage;
		/// <summary>アナログ（電圧モード）カードの概観図を表示するビットマップです。</summary>
		private Bitmap analogVoltageCardImage;

		/// <summary>オプションカードの詳細情報を表示するコントロールです。</summary>
		private CardInfoControl cardInfo;
		
		/// <summary>オプションカード８のアドレス表示のテキストボックスです。</summary>
		private TextBox textBoxCard8Address;
		/// <summary>オプションカード７のアドレス表示のテキストボックスです。</summary>
		private TextBox textBoxCard7Address;
		/// <summary>オプションカード６のアドレス表示のテキストボックスです。</summary>
		private TextBox textBoxCard6Address;
		/// <summary>オプションカード５のアドレス表示のテキストボックスです。</summary>
		private TextBox textBoxCard5Address;
		/// <summary>オプションカード４のアドレス表示のテキストボックスです。</summary>
		private TextBox textBoxCard4Address;
		/// <summary>オプションカード３のアドレス表示のテキストボックスです。</summary>
		private TextBox textBoxCard3Address;
		/// <summary>オプションカード２のアドレス表示のテキストボックスです。</summary>
		private TextBox textBoxCard2Address;
		/// <summary>オプションカード１のアドレス表示のテキストボックスです。</summary>
		private TextBox textBoxCard1Address;
		/// <summary>「アドレス」ラベルです。</summary>
		private Label labelAddresses;
		#endregion

		#region public メソッド
		/// <summary>コンストラクタ</summary>
		public ConfigurationPanel() {
			// The designer controls must exist before anything below touches them.
			InitializeComponent();

			// 翻訳キー
			groupBoxControllerOptions.TransKey						= "Configuration_ControllerOptions";
			buttonAddCard.TranslationKey							= "Configuration_AddCard";
			buttonRemoveCard.TranslationKey							= "Configuration_RemoveCard";
			comboPanelOptionCardSelection.LabelTranslationKey		= "Configuration_OptionCardSelection";
			comboPanelControlInterface.LabelTranslationKey			= "Configuration_ControlInterface";
			labelAddresses.TranslationKey							= "Configuration_CardAddressings";

			// バインド
			comboPanelOptionCardSelection.ValueVar					= Constants.Params.Runtime.Gui.OptionCardSelection.Fullname;
			// Binding is by the variable's full name; the value itself is read and written by the
			// combo panels.
			comboPanelControlInterface.ValueVar						= Constants.Params.Cmxr.Configuration.ControllerInterface.Fullname;

			// ヘルプの設定
			controllerPictureBox.HelpInfo.Bookmark					= "Configuration_Device";
			buttonAddCard.HelpInfo.Bookmark							= "Configuration_AddCard";
			buttonRemoveCard.HelpInfo.Bookmark						= "Configuration_RemoveCard";
			comboPanelOptionCardSelection.HelpInfo.Bookmark			= "Configuration_OptionCardSelection";
			comboPanelControlInterface.HelpInfo.Bookmark			= "Configuration_ControlInterface";
			// The help file name comes from the runtime type name.
			HelpInfo.HelpFile										= this.GetType().Name;

			comboPanelOptionCardSelection.ComboBoxFilter = new OptionCardsComboBoxFilter();

			// Adding goes through the "AddOptionCard" command, while removing uses the Click
			// handler wired in InitializeComponent, because removal needs a confirmation dialog
			// and the selected slot index.
			buttonAddCard.Command									= "AddOptionCard";

			// コントローラの概観図を読み込み、ピクチャボックスにセットします。
			controllerPictureBox.Image = Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Controller.bmp"));

			// 概観図用のビットマップをロード
			emptyCardImage				= (Bitmap) Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.Empty.bmp"));
			// Each load looks up a manifest resource by its full name. A misspelled name makes
			// GetManifestResourceStream return null, and the load then fails inside the
			// constructor.
			ioInCardImage				= (Bitmap) Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.IO.In.Small.bmp"));
			ioOutCardImage				= (Bitmap) Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.IO.Out.Small.bmp"));
			ioInOutCardImage			= (Bitmap) Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.IO.InOut.Small.bmp"));
			profibusCardImage			= (Bitmap) Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.Profibus.Small.bmp"));
			encoderCardImage			= (Bitmap) Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.Encoder.Small.bmp"));
			analogCurrentCardImage		= (Bitmap) Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.Analog.Current.Small.bmp"));
			analogVoltageCardImage		= (Bitmap) Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.Analog.Voltage.Small.bmp"));
			Bitmap arrow				= (Bitmap) Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.arrow.bmp"));
			
			// Magenta pixels become transparent so the arrow and the card images blend with the
			// white panel. The empty card image is loaded without this step.
			arrow.MakeTransparent(Color.Magenta);
			arrowPictureBox.Image = arrow;

			// 透過色をセット
			ioInCardImage.MakeTransparent(Color.Magenta);
			ioOutCardImage.MakeTransparent(Color.Magenta);
			ioInOutCardImage.MakeTransparent(Color.Magenta);
			profibusCardImage.MakeTransparent(Color.Magenta);
			encoderCardImage.MakeTransparent(Color.Magenta);
			analogCurrentCardImage.MakeTransparent(Color.Magenta);
			analogVoltageCardImage.MakeTransparent(Color.Magenta);

			// オプションカード配列
			optionCards					= new ArrayList(8);
			// The order of these calls defines the slot index, 0 to 7, for card1 to card8. This
			// matches their left-to-right X positions (295, 331, …, 547), not the order in which
			// the designer adds them to Controls.
			optionCards.Add(card1PictureBox);
			optionCards.Add(card2PictureBox);
			optionCards.Add(card3PictureBox);
			optionCards.Add(card4PictureBox);
			optionCards.Add(card5PictureBox);
			optionCards.Add(card6PictureBox);
			optionCards.Add(card7PictureBox);
			optionCards.Add(card8PictureBox);

			// それぞれのヘルプ設定
			foreach (IndexedPictureBox picturebox in optionCards) {
				picturebox.HelpInfo.Bookmark				= "Configuration_OptionCard";
			}

			// アドレス配列
			cardAddresses				= new ArrayList(8);
			// Address box i sits at the same X as picture box i, so both lists are indexed by the
			// same slot number.
			cardAddresses.Add(textBoxCard1Address);
			cardAddresses.Add(textBoxCard2Address);
			cardAddresses.Add(textBoxCard3Address);
			cardAddresses.Add(textBoxCard4Address);
			cardAddresses.Add(textBoxCard5Address);
			cardAddresses.Add(textBoxCard6Address);
			cardAddresses.Add(textBoxCard7Address);
			cardAddresses.Add(textBoxCard8Address);

			// それぞれのヘルプ設定
			foreach (TextBox textbox in cardAddresses) {
				textbox.HelpInfo.Bookmark					= "Configuration_CardAddressings";
			}
		}

		#endregion

		#region protected メソッド

		/// <summary>デストラクタ後のクリーンアップを実行します。</summary>
		/// <param name="disposing">マネージ リソースまたはアンマネージ リソースを解放する場合は true を指定し、アンマネージ リソースのみを解放する場合は false を指定します。</param>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				// These bitmaps are created in the constructor and shared by the picture boxes, so
				// the panel releases them itself when disposing.
				emptyCardImage.Dispose();
				ioInCardImage.Dispose();
				ioOutCardImage.Dispose();
				ioInOutCardImage.Dispose();
				profibusCardImage.Dispose();
				encoderCardImage.Dispose();
				analogCurrentCardImage.Dispose();
				analogVoltageCardImage.Dispose();

				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// オブジェクトの初期化後初めて、サービスプロバイダから初期化が行われたときに呼ばれ、ロケーション固有の初期化を行います。
		/// </summary>
		protected override void InitSP() {
			// Work that needs ServiceProvider waits until here, because the constructor runs
			// before a provider is attached.
			base.InitSP();
			// A finished init of the option card array redraws every slot. A change of controller
			// interface only clears the selection.
			this.ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Configuration.OptionCards.Fullname].InitFinished		+= OptionCards_InitFinished;
			this.ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Configuration.ControllerInterface.Fullname].ValueChanged+= ControllerInterface_ValueChanged;
			// Draws the current cards once, because InitFinished may already have fired before the
			// subscription.
			UpdateCards();
		}

		/// <summary>リリース時に、ロケーション固有のリソースを解放します。</summary>
		protected override void CleanupSP() {
			// Unsubscribes before base.CleanupSP, while ServiceProvider is still usable for the
			// lookup.
			this.ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Configuration.OptionCards.Fullname].InitFinished	-= OptionCards_InitFinished;
			ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Configuration.ControllerInterface.Fullname].ValueChanged	-= ControllerInterface_ValueChanged;
			base.CleanupSP();
		}

		#endregion

		#region private メソッド

		/// <summary>パネル自身、もしくは詳細情報ポップアップのカードの初期化が終わったときに呼ばれます。</summary>
		private void OptionCards_InitFinished(object sender, EventArgs e) {
			// Covers both the panel and the detail popup. Every slot is redrawn from the array as
			// it is now.
			UpdateCards();

			// カード情報ポップアップだった場合は、要素選択の最適化のため、個別にバインドを更新 
			if (cardInfo.Visible) {
				// If the popup is showing, it may be bound to a card whose data just changed, so
				// its bindings are refreshed directly.
				cardInfo.UpdateBindings();
			}
		}

		/// <summary>現および配置されているオプションカードの情報を表示します。</summary>
		private void UpdateCards() {
			// The loops below assume the array holds at most eight cards, because optionCards and
			// cardAddresses have exactly eight entries.
			ArrayVar globalOptionCards	= (ArrayVar) this.ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Configuration.OptionCards.Fullname];
			
			// 全てのオプションカードのPictureBoxのイベントハンドラをいったん解除する
			for (int index = 0; index < 8; index++) {
				// UpdateCards runs many times, so every handler is removed before being re-added
				// for occupied slots. Otherwise each call would stack another subscription.
				// Removing a handler that was never added does nothing.
				IndexedPictureBox pictureBox	= ((IndexedPictureBox) optionCards[index]);
				pictureBox.Click				-= CardPictureBox_Click;	// Click後カードボックスを選択中表示にして、
																			// また再度ハンドルするので、Clickイベントを一旦削除.
				pictureBox.MouseHover			-= CardPictureBox_MouseEnter;
				pictureBox.MouseMove			-= CardPictureBox_MouseMove;
				pictureBox.MouseLeave			-= CardPictureBox_MouseLeave;
				// Resets the cursor to the default, so empty slots and the controller card show no
				// hand cursor.
				pictureBox.Cursor				= Cursors.Default;
			}

			// 利用されていないカードは、空のカードを表示するように設定しておく
			for (int index = globalOptionCards.Count; index < 8; index++) {
				((TextBox) cardAddresses[index]).Visible	= false;
				((TextBox) cardAddresses[index]).ValueVar	= null;
				// Slots from Count to 7 show the empty card, lose their address binding and get no
				// handlers. For example, with three cards, slots 3 to 7 are cleared this way.
				IndexedPictureBox pictureBox				= ((IndexedPictureBox) optionCards[index]);
				pictureBox.Image							= emptyCardImage;
 			}

			// オプションカードを表示
			int arrayIndex = 0;
			// Cards fill slots from index 0 in array order, so a slot index equals the card's
			// position in the global array.
			foreach (ComplexVar card in globalOptionCards) {
				// The "Type" member is read as an int and cast to the enum, so the switch below
				// picks the bitmap.
				Constants.Enums.OptionCardType cardType	= (Constants.Enums.OptionCardType) card["Type"].Value.IntValue;
				IndexedPictureBox pictureBox			= ((IndexedPictureBox) optionCards[arrayIndex]);

				// オプションカード枠のイメージを設定
				Image cardPicture						= null;
				// A type missing from this switch leaves cardPicture null, and the slot then shows
				// no image.
				switch (cardType) {
				case Constants.Enums.OptionCardType.IO16:
					cardPicture							= ioInCardImage;
					break;
				case Constants.Enums.OptionCardType.IO14:
					cardPicture							= ioOutCardImage;
					break;
				case Constants.Enums.OptionCardType.IO8:
					cardPicture							= ioInOutCardImage;
					break;
				case Constants.Enums.OptionCardType.Profibus:
					cardPicture							= profibusCardImage;
					break;
				case Constants.Enums.OptionCardType.Encoder:
					cardPicture							= encoderCardImage;
					break;
				case Constants.Enums.OptionCardType.AnalogCurrent:
					cardPicture							= analogCurrentCardImage;
					break;
				case Constants.Enums.OptionCardType.AnalogVoltage:
					cardPicture							= analogVoltageCardImage;
					break;
				}

				// ビットマップが異なる場合のみ、再設定
				if (pictureBox.Image != cardPicture) {
					// Assigns only on change, to avoid needless repaints when the same shared
					// bitmap is already shown.
					pictureBox.Image			= cardPicture;
				}

				// イベントハンドル
				pictureBox.MouseHover			+= CardPictureBox_MouseEnter;
				pictureBox.MouseMove			+= CardPictureBox_MouseMove;
				pictureBox.MouseLeave			+= CardPictureBox_MouseLeave;
				// 基本装置（コントローラ）カードでないなら
				if (!card["IsDefaultCard"].Value.BoolValue) {
					// Only non-default cards can be clicked, and so selected and removed. The
					// built-in controller card stays fixed.
					pictureBox.Click			+= CardPictureBox_Click;
					pictureBox.Cursor			= Cursors.Hand;
				}
				// The address box is bound even for Profibus cards, but it is only visible for
				// other types.
				pictureBox.Visible				= true;

				// アドレス設定のテキストボックス
				((TextBox) cardAddresses[arrayIndex]).ValueVar		= card["Address"].FullName;
				((TextBox) cardAddresses[arrayIndex]).Visible		= (cardType != Constants.Enums.OptionCardType.Profibus);

				arrayIndex++;
			}

			// マウスクリックなどで、まだ存在しないカードが選択されている場合には、
			// 選択をリセットする
			if (globalOptionCards.Count < selectedCardIndex + 1) {
				// Resets a selection that points past the last card. For example, with Count 3 and
				// slot 3 selected, 3 < 4 and the selection is cleared. With no selection (-1), 3 <
				// 0 is false and nothing changes.
				selectedCardIndex	= -1;
			}

			// カード選択、削除ボタン状態を更新します。
			UpdateCardSelection();
			// Runs after any selection reset, so the remove button never stays enabled for a slot
			// that vanished.
			UpdateButtons();
		}

		/// <summary>カード選択、削除ボタン状態を更新します。</summary>
		private void UpdateButtons() {
			ArrayVar globalOptionCards	= (ArrayVar) this.ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Configuration.OptionCards.Fullname];

			// Eight slots exist, so adding is allowed only while fewer than eight cards are
			// present.
			buttonAddCard.Enabled		= globalOptionCards.Count < 8;
			// Removal needs a selected slot. That index is what removeCardButton_Click passes to
			// the command.
			buttonRemoveCard.Enabled	= (selectedCardIndex != -1);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.comboPanelControlInterface = new ComboPanel();
			this.groupBoxControllerOptions = new GroupBox(components);
			this.buttonAddCard = new Button();
			this.buttonRemoveCard = new Button();
			this.panelPicture = new Panel();
			this.labelAddresses = new Label();
			this.textBoxCard8Address = new TextBox();
			this.textBoxCard7Address = new TextBox();
			this.textBoxCard6Address = new TextBox();
			this.textBoxCard5Address = new TextBox();
			this.textBoxCard4Address = new TextBox();
			this.textBoxCard3Address = new TextBox();
			this.textBoxCard2Address = new TextBox();
			this.arrowPictureBox = new IndexedPictureBox(components);
			this.card8PictureBox = new IndexedPictureBox(components);
			this.card6PictureBox = new IndexedPictureBox(components);
			this.card4PictureBox = new IndexedPictureBox(components);
			this.card5PictureBox = new IndexedPictureBox(components);
			this.card2PictureBox = new IndexedPictureBox(components);
			this.card7PictureBox = new IndexedPictureBox(components);
			this.card3PictureBox = new IndexedPictureBox(components);
			this.card1PictureBox = new IndexedPictureBox(components);
			this.controllerPictureBox = new IndexedPictureBox(components);
			this.textBoxCard1Address = new TextBox();
			this.comboPanelOptionCardSelection = new ComboPanel();
			this.ghostBox1 = new GhostBox();
			this.cardInfo = new CardInfoControl();
			this.groupBoxControllerOptions.SuspendLayout();
			this.panelPicture.SuspendLayout();
			this.ghostBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// comboPanelControlInterface
			// 
			this.comboPanelControlInterface.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboPanelControlInterface.LabelText = "comboPanelControlInterface";
			this.comboPanelControlInterface.LabelWidth = 144;
			this.comboPanelControlInterface.LinkedVar = null;
			this.comboPanelControlInterface.Location = new System.Drawing.Point(8, 16);
			this.comboPanelControlInterface.Name = "comboPanelControlInterface";
			this.comboPanelControlInterface.SelectedIndex = -1;
			this.comboPanelControlInterface.SelectedItem = null;
			this.comboPanelControlInterface.SelectedValue = null;
			this.comboPanelControlInterface.Size = new System.Drawing.Size(400, 24);
			this.comboPanelControlInterface.TabIndex = 0;
			// 
			// groupBoxControllerOptions
			// 
			this.groupBoxControllerOptions.ComponentsEnabled = true;
			this.groupBoxControllerOptions.Controls.Add(this.buttonAddCard);
			this.groupBoxControllerOptions.Controls.Add(this.buttonRemoveCard);
			this.groupBoxControllerOptions.Controls.Add(this.panelPicture);
			this.groupBoxControllerOptions.Controls.Add(this.comboPanelOptionCardSelection);
			this.groupBoxControllerOptions.Location = new System.Drawing.Point(8, 48);
			this.groupBoxControllerOptions.Name = "groupBoxControllerOptions";
			this.groupBoxControllerOptions.Size = new System.Drawing.Size(608, 300);
			this.groupBoxControllerOptions.TabIndex = 1;
			this.groupBoxControllerOptions.TabStop = false;
			this.groupBoxControllerOptions.Text = "groupBoxControllerOptions";
			this.groupBoxControllerOptions.TransKey = null;
			// 
			// buttonAddCard
			// 
			this.buttonAddCard.Location = new System.Drawing.Point(400, 268);
			this.buttonAddCard.MouseDownCommand = null;
			this.buttonAddCard.MouseUpCommand = null;
			this.buttonAddCard.Name = "buttonAddCard";
			this.buttonAddCard.Size = new System.Drawing.Size(96, 23);
			this.buttonAddCard.TabIndex = 2;
			this.buttonAddCard.Text = "buttonAddCard";
			// 
			// buttonRemoveCard
			// 
			this.buttonRemoveCard.Location = new System.Drawing.Point(504, 268);
			this.buttonRemoveCard.MouseDownCommand = null;
			this.buttonRemoveCard.MouseUpCommand = null;
			this.buttonRemoveCard.Name = "buttonRemoveCard";
			this.buttonRemoveCard.Size = new System.Drawing.Size(96, 23);
			this.buttonRemoveCard.TabIndex = 3;
			this.buttonRemoveCard.Text = "buttonRemoveCard";
			this.buttonRemoveCard.Click += new EventHandler(this.removeCardButton_Click);
			// 
			// panelPicture
			// 
			this.panelPicture.BackColor = Color.White;
			this.panelPicture.BorderStyle = BorderStyle.Fixed3D;
			this.panelPicture.Controls.Add(this.labelAddresses);
			this.panelPicture.Controls.Add(this.textBoxCard8Address);
			this.panelPicture.Controls.Add(this.textBoxCard7Address);
			this.panelPicture.Controls.Add(this.textBoxCard6Address);
			this.panelPicture.Controls.Add(this.textBoxCard5Address);
			this.panelPicture.Controls.Add(this.textBoxCard4Address);
			this.panelPicture.Controls.Add(this.textBoxCard3Address);
			this.panelPicture.Controls.Add(this.textBoxCard2Address);
			this.panelPicture.Controls.Add(this.arrowPictureBox);
			this.panelPicture.Controls.Add(this.card8PictureBox);
			this.panelPicture.Controls.Add(this.card6PictureBox);
			this.panelPicture.Controls.Add(this.card4PictureBox);
			this.panelPicture.Controls.Add(this.card5PictureBox);
			this.panelPicture.Controls.Add(this.card2PictureBox);
			this.panelPicture.Controls.Add(this.card7PictureBox);
			this.panelPicture.Controls.Add(this.card3PictureBox);
			this.panelPicture.Controls.Add(this.card1PictureBox);
			this.panelPicture.Controls.Add(this.controllerPictureBox);
			this.panelPicture.Controls.Add(this.textBoxCard1Address);
			this.panelPicture.Location = new System.Drawing.Point(8, 24);
			this.panelPicture.Name = "panelPicture";
			this.panelPicture.Size = new System.Drawing.Size(592, 237);
			this.panelPicture.TabIndex = 0;
			// 
			// labelAddresses
			// 
			this.labelAddresses.Location = new System.Drawing.Point(112, 3);
			this.labelAddresses.Name = "labelAddresses";
			this.labelAddresses.Size = new System.Drawing.Size(168, 23);
			this.labelAddresses.TabIndex = 19;
			this.labelAddresses.Text = "labelAddresses";
			this.labelAddresses.TextAlign = ContentAlignment.MiddleRight;
			// 
			// textBoxCard8Address
			// 
			this.textBoxCard8Address.BorderStyle = BorderStyle.FixedSingle;
			this.textBoxCard8Address.Location = new System.Drawing.Point(547, 3);
			this.textBoxCard8Address.Name = "textBoxCard8Address";
			this.textBoxCard8Address.Size = new System.Drawing.Size(35, 20);
			this.textBoxCard8Address.TabIndex = 7;
			this.textBoxCard8Address.TextAlign = HorizontalAlignment.Right;
			// 
			// textBoxCard7Address
			// 
			this.textBoxCard7Address.BorderStyle = BorderStyle.FixedSingle;
			this.textBoxCard7Address.Location = new System.Drawing.Point(511, 3);
			this.textBoxCard7Address.Name = "textBoxCard7Address";
			this.textBoxCard7Address.Size = new System.Drawing.Size(35, 20);
			this.textBoxCard7Address.TabIndex = 6;
			this.textBoxCard7Address.TextAlign = HorizontalAlignment.Right;
			// 
			// textBoxCard6Address
			// 
			this.textBoxCard6Address.BorderStyle = BorderStyle.FixedSingle;
			this.textBoxCard6Address.Location = new System.Drawing.Point(475, 3);
			this.textBoxCard6Address.Name = "textBoxCard6Address";
			this.textBoxCard6Address.Size = new System.Drawing.Size(35, 20);
			this.textBoxCard6Address.TabIndex = 5;
			this.textBoxCard6Address.TextAlign = HorizontalAlignment.Right;
			// 
			// textBoxCard5Address
			// 
			this.textBoxCard5Address.BorderStyle = BorderStyle.FixedSingle;
			this.textBoxCard5Address.Location = new System.Drawing.Point(439, 3);
			this.textBoxCard5Address.Name = "textBoxCard5Address";
			this.textBoxCard5Address.Size = new System.Drawing.Size(35, 20);
			this.textBoxCard5Address.TabIndex = 4;
			this.textBoxCard5Address.TextAlign = HorizontalAlignment.Right;
			// 
			// textBoxCard4Address
			// 
			this.textBoxCard4Address.BorderStyle = BorderStyle.FixedSingle;
			this.textBoxCard4Address.Location = new System.Drawing.Point(403, 3);
			this.textBoxCard4Address.Name = "textBoxCard4Address";
			this.textBoxCard4Address.Size = new System.Drawing.Size(35, 20);
			this.textBoxCard4Address.TabIndex = 3;
			this.textBoxCard4Address.TextAlign = HorizontalAlignment.Right;
			// 
			// textBoxCard3Address
			// 
			this.textBoxCard3Address.BorderStyle = BorderStyle.FixedSingle;
			this.textBoxCard3Address.Location = new System.Drawing.Point(367, 3);
			this.textBoxCard3Address.Name = "textBoxCard3Address";
			this.textBoxCard3Address.Size = new System.Drawing.Size(35, 20);
			this.textBoxCard3Address.TabIndex = 2;
			this.textBoxCard3Address.TextAlign = HorizontalAlignment.Right;
			// 
			// textBoxCard2Address
			// 
			this.textBoxCard2Address.BorderStyle = BorderStyle.FixedSingle;
			this.textBoxCard2Address.Location = new System.Drawing.Point(331, 3);
			this.textBoxCard2Address.Name = "textBoxCard2Address";
			this.textBoxCard2Address.Size = new System.Drawing.Size(35, 20);
			this.textBoxCard2Address.TabIndex = 1;
			this.textBoxCard2Address.TextAlign = HorizontalAlignment.Right;
			// 
			// arrowPictureBox
			// 
			this.arrowPictureBox.BackColor = Color.Transparent;
			this.arrowPictureBox.Location = new System.Drawing.Point(8, 222);
			this.arrowPictureBox.Name = "arrowPictureBox";
			this.arrowPictureBox.Size = new System.Drawing.Size(37, 10);
			this.arrowPictureBox.TabIndex = 9;
			this.arrowPictureBox.TabStop = false;
			// 
			// card8PictureBox
			// 
			this.card8PictureBox.BackColor = Color.White;
			this.card8PictureBox.Cursor = Cursors.Default;
			this.card8PictureBox.HelpInfo.Events.MouseDownEvent = true;
			this.card8PictureBox.Location = new System.Drawing.Point(547, 27);
			this.card8PictureBox.Name = "card8PictureBox";
			this.card8PictureBox.Size = new System.Drawing.Size(36, 193);
			this.card8PictureBox.TabIndex = 8;
			this.card8PictureBox.TabStop = false;
			// 
			// card6PictureBox
			// 
			this.card6PictureBox.BackColor = Color.White;
			this.card6PictureBox.Cursor = Cursors.Default;
			this.card6PictureBox.HelpInfo.Events.MouseDownEvent = true;
			this.card6PictureBox.Location = new System.Drawing.Point(475, 27);
			this.card6PictureBox.Name = "card6PictureBox";
			this.card6PictureBox.Size = new System.Drawing.Size(36, 193);
			this.card6PictureBox.TabIndex = 7;
			this.card6PictureBox.TabStop = false;
			// 
			// card4PictureBox
			// 
			this.card4PictureBox.BackColor = Color.White;
			this.card4PictureBox.Cursor = Cursors.Default;
			this.card4PictureBox.HelpInfo.Events.MouseDownEvent = true;
			this.card4PictureBox.Location = new System.Drawing.Point(403, 27);
			this.card4PictureBox.Name = "card4PictureBox";
			this.card4PictureBox.Size = new System.Drawing.Size(36, 193);
			this.card4PictureBox.TabIndex = 6;
			this.card4PictureBox.TabStop = false;
			// 
			// card5PictureBox
			// 
			this.card5PictureBox.BackColor = Color.White;
			this.card5PictureBox.Cursor = Cursors.Default;
			this.card5PictureBox.HelpInfo.Events.MouseDownEvent = true;
			this.card5PictureBox.Location = new System.Drawing.Point(439, 27);
			this.card5PictureBox.Name = "card5PictureBox";
			this.card5PictureBox.Size = new System.Drawing.Size(36, 193);
			this.card5PictureBox.TabIndex = 5;
			this.card5PictureBox.TabStop = false;
			// 
			// card2PictureBox
			// 
			this.card2PictureBox.BackColor = Color.White;
			this.card2PictureBox.Cursor = Cursors.Default;
			this.card2PictureBox.HelpInfo.Events.MouseDownEvent = true;
			this.card2PictureBox.Location = new System.Drawing.Point(331, 27);
			this.card2PictureBox.Name = "card2PictureBox";
			this.card2PictureBox.Size = new System.Drawing.Size(36, 193);
			this.card2PictureBox.TabIndex = 4;
			this.card2PictureBox.TabStop = false;
			// 
			// card7PictureBox
			// 
			this.card7PictureBox.BackColor = Color.White;
			this.card7PictureBox.Cursor = Cursors.Default;
			this.card7PictureBox.HelpInfo.Events.MouseDownEvent = true;
			this.card7PictureBox.Location = new System.Drawing.Point(511, 27);
			this.card7PictureBox.Name = "card7PictureBox";
			this.card7PictureBox.Size = new System.Drawing.Size(36, 193);
			this.card7PictureBox.TabIndex = 3;
			this.card7PictureBox.TabStop = false;
			// 
			// card3PictureBox
			// 
			this.card3PictureBox.BackColor = Color.White;
			this.card3PictureBox.Cursor = Cursors.Default;
			this.card3PictureBox.HelpInfo.Events.MouseDownEvent = true;
			this.card3PictureBox.Location = new System.Drawing.Point(367, 27);
			this.card3PictureBox.Name = "card3PictureBox";
			this.card3PictureBox.Size = new System.Drawing.Size(36, 193);
			this.card3PictureBox.TabIndex = 2;
			this.card3PictureBox.TabStop = false;
			// 
			// card1PictureBox
			// 
			this.card1PictureBox.BackColor = Color.White;
			this.card1PictureBox.Cursor = Cursors.Default;
			this.card1PictureBox.HelpInfo.Events.MouseDownEvent = true;
			this.card1PictureBox.Location = new System.Drawing.Point(295, 27);
			this.card1PictureBox.Name = "card1PictureBox";
			this.card1PictureBox.Size = new System.Drawing.Size(36, 193);
			this.card1PictureBox.TabIndex = 1;
			this.card1PictureBox.TabStop = false;
			// 
			// controllerPictureBox
			// 
			this.controllerPictureBox.BackColor = Color.Transparent;
			this.controllerPictureBox.HelpInfo.Events.MouseDownEvent = true;
			this.controllerPictureBox.Location = new System.Drawing.Point(8, 27);
			this.controllerPictureBox.Name = "controllerPictureBox";
			this.controllerPictureBox.Size = new System.Drawing.Size(287, 193);
			this.controllerPictureBox.TabIndex = 0;
			this.controllerPictureBox.TabStop = false;
			// 
			// textBoxCard1Address
			// 
			this.textBoxCard1Address.BorderStyle = BorderStyle.FixedSingle;
			this.textBoxCard1Address.Location = new System.Drawing.Point(295, 3);
			this.textBoxCard1Address.Name = "textBoxCard1Address";
			this.textBoxCard1Address.Size = new System.Drawing.Size(35, 20);
			this.textBoxCard1Address.TabIndex = 0;
			this.textBoxCard1Address.TextAlign = HorizontalAlignment.Right;
			// 
			// comboPanelOptionCardSelection
			// 
			this.comboPanelOptionCardSelection.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboPanelOptionCardSelection.LabelText = "comboPanelOptionCardSelection";
			this.comboPanelOptionCardSelection.LabelWidth = 144;
			this.comboPanelOptionCardSelection.LinkedVar = null;
			this.comboPanelOptionCardSelection.Location = new System.Drawing.Point(8, 269);
			this.comboPanelOptionCardSelection.Name = "comboPanelOptionCardSelection";
			this.comboPanelOptionCardSelection.SelectedIndex = -1;
			this.comboPanelOptionCardSelection.SelectedItem = null;
			this.comboPanelOptionCardSelection.SelectedValue = null;
			this.comboPanelOptionCardSelection.Size = new System.Drawing.Size(392, 24);
			this.comboPanelOptionCardSelection.TabIndex = 1;
			// 
			// ghostBox1
			// 
			this.ghostBox1.ComponentsEnabled = true;
			this.ghostBox1.Controls.Add(this.comboPanelControlInterface);
			this.ghostBox1.Location = new System.Drawing.Point(8, 0);
			this.ghostBox1.Name = "ghostBox1";
			this.ghostBox1.Size = new System.Drawing.Size(408, 48);
			this.ghostBox1.TabIndex = 0;
			this.ghostBox1.TabStop = false;
			this.ghostBox1.Text = "ghostBox1";
			this.ghostBox1.TransKey = null;
			// 
			// cardInfo
			// 
			this.cardInfo.BackColor = SystemColors.Info;
			this.cardInfo.CardArrayIndex = -1;
			this.cardInfo.LinkedVar = null;
			this.cardInfo.Location = new System.Drawing.Point(8, 352);
			this.cardInfo.Name = "cardInfo";
			this.cardInfo.Size = new System.Drawing.Size(312, 81);
			this.cardInfo.TabIndex = 3;
			this.cardInfo.Visible = false;
			// 
			// ConfigurationPanel
			// 
			this.Controls.Add(this.cardInfo);
			this.Controls.Add(this.ghostBox1);
			this.Controls.Add(this.groupBoxControllerOptions);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "ConfigurationPanel";
			this.Size = new System.Drawing.Size(1085, 569);
			this.groupBoxControllerOptions.ResumeLayout(false);
			this.panelPicture.ResumeLayout(false);
			this.ghostBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>カードが選択された時に呼ばれます。</summary>
		private void CardPictureBox_Click(object sender, EventArgs e) {
			// Only occupied, non-default slots have this handler, so the index found is between 0
			// and Count−1.
			selectedCardIndex	= optionCards.IndexOf(sender as IndexedPictureBox);
			
			UpdateCardSelection();
			UpdateButtons();
		}

		/// <summary>チェック内容が妥当だったか</summary>
		/// <returns>パネルが不正になったときはfalse、正常ならtrue</returns>
		public override bool IsValid() {
			// Stops at the first card whose address fails validation. An empty card list counts as
			// valid.
			bool isValid = true;
			Constants.Types.TypeCard[] Cards = Constants.Params.Cmxr.Configuration.OptionCards.GetEnumerator(this.ServiceProvider);
			foreach (Constants.Types.TypeCard Card in Cards) {
				if (!(Card.Address.IsValid(this.ServiceProvider))) {
					isValid = false;
					break;
				}
			}
			return isValid;
		}

		/// <summary>カード選択エリアの更新をします。</summary>
		private void UpdateCardSelection() {
			// -1 means no selection. Any other value is a slot index from 0 to 7 into optionCards.
			if (selectedCardIndex >= 0) {
				// Moves the arrow only horizontally, under the selected card's left edge, and
				// keeps its fixed Y below the cards.
				arrowPictureBox.Location	= new System.Drawing.Point(((IndexedPictureBox) optionCards[selectedCardIndex]).Location.X, arrowPictureBox.Location.Y);
				arrowPictureBox.Visible		= true;
			} else {
				arrowPictureBox.Visible		= false;
			}
		}

		/// <summary>「カードを削除する」ボタンがクリックされた場合に呼ばれます。</summary>
		private void removeCardButton_Click(object sender, EventArgs e) {
			// Asks for confirmation with translated text keys. Cancel leaves the card and the
			// selection unchanged.
			DialogResult result	= Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(this, ServiceProvider, "Configuration_RemoveOptionCardWarningText", "Configuration_RemoveOptionCardWarningTitle", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
			if (result == DialogResult.OK) {
				// The removal is sent as the "RemoveOptionCard" command, with the selected slot
				// index as its argument.
				ServiceProvider.SendCommand("RemoveOptionCard", new CommandEventArgs(selectedCardIndex));
			}
		}

		/// <summary>
		/// コントロ−ラインターフェイスを変更したら呼ばれます。
		/// </summary>
		private void ControllerInterface_ValueChanged(object sender, EventArgs e) {
			// Changing the controller interface clears any selection, hides the arrow and disables
			// the remove button.
			selectedCardIndex	= -1;
			UpdateCardSelection();
			UpdateButtons();
		}

		/// <summary>カード詳細情報の表示位置を決定します。</summary>
		private void SetCardInfoLocation() {
			// Converts the screen mouse position into panel client coordinates, because cardInfo
			// is a child of this panel.
			Point mouse		= PointToClient(System.Windows.Forms.Control.MousePosition);
			// Puts the popup right of the cursor if it fits within the panel width, otherwise to
			// its left. With the designer sizes (panel 1085, popup 312) and mouse X 800, 800+312+1
			// = 1113 > 1085, so X becomes 800−312−1 = 487.
			bool shiftRight	= (mouse.X + cardInfo.Width + 1) <= ClientSize.Width;

			// The popup always sits one pixel above the cursor: Y = mouse.Y − 81 − 1 at the
			// designer height.
			cardInfo.Location	= new Point(shiftRight ? mouse.X + 1 : mouse.X - cardInfo.Width - 1, mouse.Y - cardInfo.Height - 1);
		}

		/// <summary>オプションカードマウスエンターハンドラ</summary>
		/// <remarks>カード詳細情報のカード番号を指定し、パネルの表示位置を決定し、表示します。</remarks>
		private void CardPictureBox_MouseEnter(object sender, EventArgs e) {
			// Positions the popup before showing it, so it does not flash at its old place.
			SetCardInfoLocation();
			// The slot index doubles as the array index of the card to describe, because slots are
			// filled in array order.
			cardInfo.CardArrayIndex	= optionCards.IndexOf(sender);
			cardInfo.Visible		= true;
		}
	
		/// <summary>オプションカードマウスリーブハンドラ</summary>
		/// <remarks>カード詳細情報を不可視にします。</remarks>
		private void CardPictureBox_MouseLeave(object sender, EventArgs e) {
			// Hides the popup whenever the pointer leaves any occupied card.
			cardInfo.Visible		= false;
		}

		/// <summary>オプションカードマウスムーブハンドラ</summary>
		/// <remarks>カード詳細情報の位置を変更します。</remarks>
		private void CardPictureBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			// Follows the pointer only while the popup is shown, so moving over a card before
			// hover does nothing.
			if (cardInfo.Visible) {
				SetCardInfoLocation();
			}
		}

		#endregion

		#region コピー&ペースト関係の処理

		/// <summary>コピーする変数の一覧を取得します。</summary>
		/// <returns>コピーしたい変数の配列。無い場合は null、PlugInIsPasteableで一つ以上無効な変数を含む配列を返しても、一つもコピーされない。</returns>
		public override Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste.CopyPasteVariable[] GetCopyVariables() {
			// Returns null, which by the contract above means this panel offers nothing to copy.
			return null;
		}

		/// <summary>ペーストする変数の一覧をセットします。</summary>
		/// <param name="pastedVariables">ペーストする変数の一覧</param>
		public override void PasteVariables(Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste.CopyPasteVariable[] pastedVariables) {
		}
		#endregion
	}
}
