/*
 * Holds one form's three display settings, which BaseUIForm reads for masking and UIManager reads
 * for parenting and switching.
 */
namespace SUIFW
{
	// A form's settings. The forms set them under many names; each name stores the value by its kind (PanelMode, ChangeMode, TransparencyLevel).
	public class UIType
	{
		/// <summary>
		/// A form that sets nothing is a Normal panel with Normal change mode and Lucency
		/// transparency.
		/// </summary>
		public global::PanelMode PanelMode = global::PanelMode.Normal;
		public global::ChangeMode ChangeMode = global::ChangeMode.Normal;
		public global::TransparencyLevel TransparencyLevel = global::TransparencyLevel.Lucency;
		/// <summary>
		/// Dispatches on the value's runtime type. A null value, or an enum of any other type,
		/// matches no branch and changes nothing.
		/// </summary>
		private void Set(System.Enum value)
		{
			if (value is global::PanelMode) { this.PanelMode = (global::PanelMode)value; }
			else if (value is global::ChangeMode) { this.ChangeMode = (global::ChangeMode)value; }
			else if (value is global::TransparencyLevel) { this.TransparencyLevel = (global::TransparencyLevel)value; }
		}
		/// <summary>
		/// The property name never chooses the field: assigning ChangeMode.HideOther to
		/// UIForms_Type sets ChangeMode, and assigning PanelMode.PopUp to Animation_Exit sets
		/// PanelMode. The aliases are write-only, so settings can only be read back through the
		/// three fields.
		/// </summary>
		public System.Enum UIForms_Type { set { this.Set(value); } }
		public System.Enum UIForms_ShowMode { set { this.Set(value); } }
		public System.Enum UIForms_LucencyType { set { this.Set(value); } }
		public System.Enum UIForms_ChangeMode { set { this.Set(value); } }
		public System.Enum UIForm_LucencyType { set { this.Set(value); } }
		public System.Enum UIFormsType { set { this.Set(value); } }
		public System.Enum UIFormsShowMode { set { this.Set(value); } }
		public System.Enum UIFormLucencyType { set { this.Set(value); } }
		public System.Enum UIFormChangeMode { set { this.Set(value); } }
		public System.Enum UIFormTransparency { set { this.Set(value); } }
		public System.Enum UIShowType { set { this.Set(value); } }
		public System.Enum UILucenyType { set { this.Set(value); } }
		public System.Enum UIPanelMode { set { this.Set(value); } }
		public System.Enum UIChangeMode { set { this.Set(value); } }
		public System.Enum UITransparency { set { this.Set(value); } }
		public System.Enum FormType { set { this.Set(value); } }
		public System.Enum ShowMode { set { this.Set(value); } }
		public System.Enum LucencyType { set { this.Set(value); } }
		public System.Enum PanelType { set { this.Set(value); } }
		public System.Enum Transparency { set { this.Set(value); } }
		public System.Enum Transparent { set { this.Set(value); } }
		public System.Enum Lucency { set { this.Set(value); } }
		public System.Enum Shade { set { this.Set(value); } }
		public System.Enum MaskCfg { set { this.Set(value); } }
		public System.Enum Animation_Exit { set { this.Set(value); } }
		public System.Enum CurrentChangeMode { set { this.Set(value); } }
	}
}
