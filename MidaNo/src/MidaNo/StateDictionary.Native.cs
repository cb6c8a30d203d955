/*
 * Holds the options and native caches for one export run. The constructor reads three boolean
 * options through the scene API and sets the geometry detail to Fine. It also allocates an empty
 * material list, an unset blank-material holder and an empty warning list. GetMaterial fills the
 * material list lazily, one node per host material id. FreeNative destroys the materials and
 * warnings and frees their holders.
 */
namespace MidaNo {
  internal partial class StateDictionary {
    /// <summary>
    /// Scene-API parameter ids of the export options read here.
    /// </summary>
    internal const int PARAM_EXPORT_ELEMENT_IDS = 1;
    internal const int PARAM_EXPORT_GENERIC_PROPERTIES = 5;
    internal const int PARAM_FIND_MISSING_MATERIALS = 3;
    /// <summary>
    /// File units are read by the static FileUnits rather than by the constructor, so they can be
    /// read without an instance.
    /// </summary>
    internal const int PARAM_FILE_UNITS = 8;
    /// <summary>
    /// Reads the export options, and makes the geometry options and the native caches of one run.
    /// </summary>
    public unsafe StateDictionary(Autodesk.Revit.Document document) {
      this.m_document = document;
      this.m_geo_detail = new Autodesk.Revit.Geometry.Options();
      // Fine detail applies to every get_Geometry call that uses these options.
      this.m_geo_detail.DetailLevel = Autodesk.Revit.Geometry.DetailLevels.Fine;
      this.m_export_element_ids = global::MidaNo.StateDictionary.GetBooleanParameter(PARAM_EXPORT_ELEMENT_IDS);
      this.m_export_element_generic_properties = global::MidaNo.StateDictionary.GetBooleanParameter(PARAM_EXPORT_GENERIC_PROPERTIES);
      this.m_find_missing_materials = global::MidaNo.StateDictionary.GetBooleanParameter(PARAM_FIND_MISSING_MATERIALS);
      this.m_fields_properties = new FieldsProperties();
      this.m_dic_property_attribute = new global::System.Collections.Generic.Dictionary<object, PropertyAttribute>();
      // The head starts null, which is an empty list. The blank handle also starts null, so
      // GetMaterial creates it on first need and FreeNative destroys it only if it was created.
      this.m_materials_by_id = (global::std.MaterialIdMap*)global::Module1.@new((ulong)sizeof(global::std.MaterialIdMap));
      this.m_materials_by_id->m_head = null;
      this.m_blank_material = (global::std.MaterialHandle*)global::Module1.@new((ulong)sizeof(global::std.MaterialHandle));
      this.m_blank_material->m_handle = null;
      this.m_warnings = (global::MidaNo.RevitWarnings*)global::Module1.@new((ulong)sizeof(global::MidaNo.RevitWarnings));
      *this.m_warnings = default(global::MidaNo.RevitWarnings);
    }
    /// <summary>
    /// Any nonzero boolean value counts as true. The data object is destroyed before the method
    /// returns.
    /// </summary>
    private static unsafe bool GetBooleanParameter(int id) {
      global::LcNwcData__Handle* data = global::Module1.LiNwcDataCreate();
      global::Module1.LiNwcApiGetParameter(id, data);
      bool value = global::Module1.LiNwcDataGetBoolean(data) != 0;
      global::Module1.LiNwcDataDestroy(data);
      return value;
    }
    /// <summary>
    /// The output file's linear units: the file-units export option.
    /// </summary>
    internal static unsafe global::LtNwcLinearUnits__tag FileUnits() {
      global::LcNwcData__Handle* data = global::Module1.LiNwcDataCreate();
      global::Module1.LiNwcApiGetParameter(PARAM_FILE_UNITS, data);
      int value = 0;
      global::Module1.LiNwcDataGetNameEnum(data, null, null, &value);
      global::Module1.LiNwcDataDestroy(data);
      // The integer from the named-enum data is cast straight to the linear-units enum.
      return (global::LtNwcLinearUnits__tag)value;
    }
    /// <summary>
    /// The scene material of a host material, made once per material id. A face without one gets
    /// the blank material when FindMissingMaterials is on, and none otherwise.
    /// </summary>
    public unsafe global::LcNwcMaterial* GetMaterial(Autodesk.Revit.Elements.Material material) {
      if (material == null) {
        if (!this.m_find_missing_materials) {
          return null;
        }
        // The blank material is created once, on its first use, as white diffuse (1, 1, 1).
        if (this.m_blank_material->m_handle == null) {
          this.m_blank_material->m_handle = global::Module1.LiNwcMaterialCreate();
          global::Module1.SetDiffuseColor((global::LcNwcMaterial*)this.m_blank_material, 1.0, 1.0, 1.0);
        }
        return (global::LcNwcMaterial*)this.m_blank_material;
      }
      int id = material.Id.Value;
      // This is a linear search, and new ids are prepended, so each id gets exactly one node. A
      // first call for id 7 creates the node, and later calls return that same pointer.
      for (global::std.MaterialIdMap._Node* node = this.m_materials_by_id->m_head; node != null; node = node->m_next) {
        if (node->m_id == id) {
          return &node->m_material;
        }
      }
      global::std.MaterialIdMap._Node* added = (global::std.MaterialIdMap._Node*)global::Module1.@new((ulong)sizeof(global::std.MaterialIdMap._Node));
      added->m_id = id;
      added->m_next = this.m_materials_by_id->m_head;
      this.m_materials_by_id->m_head = added;
      // The returned pointer points into native node memory. It stays valid until FreeNative frees
      // the node.
      global::LcNwcMaterial* result = &added->m_material;
      *(global::LcNwcMaterial__Handle**)result = global::Module1.LiNwcMaterialCreate();
      global::Module1.SetDiffuseColor(result, material.Red, material.Green, material.Blue);
      global::Module1.SetTransparency(result, material.Transparency);
      global::Module1.SetShininess(result, material.Shininess);
      fixed (char* name = material.Name) {
        global::Module1.SetName((global::LcNwcAttribute*)result, name);
      }
      return result;
    }
    /// <summary>
    /// Releases the materials and the warnings and frees the holders; a second call does nothing.
    /// </summary>
    private unsafe void FreeNative() {
      if (this.m_materials_by_id != null) {
        global::std.MaterialIdMap._Node* node = this.m_materials_by_id->m_head;
        // Each material is destructed before its node is freed.
        while (node != null) {
          global::std.MaterialIdMap._Node* next = node->m_next;
          global::Module1.Destruct(&node->m_material);
          global::Module1.delete((void*)node);
          node = next;
        }
        global::Module1.delete((void*)this.m_materials_by_id);
        this.m_materials_by_id = null;
      }
      if (this.m_blank_material != null) {
        if (this.m_blank_material->m_handle != null) {
          global::Module1.Destruct((global::LcNwcMaterial*)this.m_blank_material);
        }
        global::Module1.delete((void*)this.m_blank_material);
        this.m_blank_material = null;
      }
      if (this.m_warnings != null) {
        // The list is cleared before its holder is freed, so every message and node is freed as
        // well.
        global::Module1.RevitWarningsClear(this.m_warnings);
        global::Module1.delete((void*)this.m_warnings);
        this.m_warnings = null;
      }
    }
  }
}
