using System;
using System.Runtime.InteropServices;

/// <summary>
/// The exporter's own helpers: matrix copy, warnings, group trees and the geometry handlers that
/// AddGeometry dispatches to.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// The destination takes a copy of the source's 128 bytes (the matrix assignment).
    /// </summary>
    internal unsafe static void CopyMatrix(LcLMatrix4f* destination, LcLMatrix4f* source)
    {
        Buffer.MemoryCopy(source, destination, 128, 128);
    }

    /// <summary>
    /// Appends a copy of the warning (its message copied too) with the element id it belongs to.
    /// </summary>
    internal unsafe static void RevitWarningsAdd(MidaNo.RevitWarnings* list, std.WarningRecord* warning, int elem_id)
    {
        MidaNo.RevitWarnings._Node* node = (MidaNo.RevitWarnings._Node*)@new((ulong)sizeof(MidaNo.RevitWarnings._Node));
        node->m_record.m_message = (char*)Marshal.StringToHGlobalUni(new string(warning->m_message));
        node->m_elem_id = elem_id;
        node->m_next = null;
        if (list->m_tail != null)
        {
            list->m_tail->m_next = node;
        }
        else
        {
            list->m_head = node;
        }
        list->m_tail = node;
        list->m_count++;
    }

    /// <summary>
    /// Frees every warning of the list and empties it.
    /// </summary>
    internal unsafe static void RevitWarningsClear(MidaNo.RevitWarnings* list)
    {
        MidaNo.RevitWarnings._Node* node = list->m_head;
        while (node != null)
        {
            MidaNo.RevitWarnings._Node* next = node->m_next;
            Marshal.FreeHGlobal((IntPtr)node->m_record.m_message);
            delete((void*)node);
            node = next;
        }
        list->m_head = null;
        list->m_tail = null;
        list->m_count = 0;
    }

    /// <summary>
    /// A new tree holding a new group with the given name (none when null).
    /// </summary>
    internal unsafe static MidaNo.GroupTree* NewGroupTree(string name)
    {
        MidaNo.GroupTree* tree = (MidaNo.GroupTree*)@new((ulong)sizeof(MidaNo.GroupTree));
        *(LcNwcGroup__Handle**)&tree->m_group = LiNwcGroupCreate();
        tree->m_num_children = 0;
        if (name != null)
        {
            fixed (char* text = name)
            {
                LiNwcNodeSetName(GetNode(tree), text);
            }
        }
        return tree;
    }

    internal unsafe static LcNwcNode__Handle* GetNode(MidaNo.GroupTree* tree)
    {
        return *(LcNwcNode__Handle**)&tree->m_group;
    }

    /// <summary>
    /// Adds a node to the tree's group; the group takes its own reference.
    /// </summary>
    internal unsafe static void AddNode(MidaNo.GroupTree* tree, LcNwcNode__Handle* node)
    {
        LiNwcGroupAddNode(*(LcNwcGroup__Handle**)&tree->m_group, node);
        tree->m_num_children++;
    }

    /// <summary>
    /// Releases the tree's reference to its group.
    /// </summary>
    internal unsafe static void ReleaseGroup(MidaNo.GroupTree* tree)
    {
        Destruct(&tree->m_group);
        *(LcNwcGroup__Handle**)&tree->m_group = null;
    }

    internal unsafe static void CopyNamedData(MidaNo.NwProperties.NamedData* destination, MidaNo.NwProperties.NamedData* source)
    {
        *(LcNwcData__Handle**)&destination->m_data = LiNwcDataCreateCopy(*(LcNwcData__Handle**)&source->m_data);
    }

    /// <summary>
    /// A geometry element: each of its objects in turn.
    /// </summary>
    internal unsafe static void AddGeometryElement(MidaNo.GroupTree* tree, Autodesk.Revit.Geometry.Element element, MidaNo.StateDictionary states)
    {
        foreach (Autodesk.Revit.Geometry.GeometryObject geometryObject in element.Objects)
        {
            AddGeometry(tree, geometryObject, states);
        }
    }

    /// <summary>
    /// A solid: one geometry node per face, with the face's material. A solid without faces adds
    /// nothing.
    /// </summary>
    internal unsafe static void AddSolid(MidaNo.GroupTree* tree, Autodesk.Revit.Geometry.Solid solid, MidaNo.StateDictionary states)
    {
        foreach (Autodesk.Revit.Geometry.Face face in solid.Faces)
        {
            AddMeshNode(tree, face.Triangulate(), states.GetMaterial(face.MaterialElement));
        }
    }

    /// <summary>
    /// A curve: its tessellated points streamed as a line strip.
    /// </summary>
    internal unsafe static void AddCurve(MidaNo.GroupTree* tree, Autodesk.Revit.Geometry.Curve curve, MidaNo.StateDictionary states)
    {
        MidaNo.NwGeom geom;
        LcNwcGeometry* geometry = AsGeometry(&geom);
        *(LcNwcGeometry__Handle**)geometry = LiNwcGeometryCreate();
        LcNwcGeomStream__Handle* stream = LiNwcGeometryOpenStream(*(LcNwcGeometry__Handle**)geometry);
        LiNwcGeometryStreamBegin(stream, 0u);
        foreach (Autodesk.Revit.Geometry.XYZ point in curve.Tessellate())
        {
            LiNwcGeometryStreamLineVertex(stream, point.X, point.Y, point.Z);
        }
        LiNwcGeometryStreamEnd(stream);
        LiNwcGeometryCloseStream(*(LcNwcGeometry__Handle**)geometry, stream);
        AddNode(tree, *(LcNwcNode__Handle**)geometry);
        Destruct(geometry);
    }

    /// <summary>
    /// An instance: an insert group carrying the instance's affine transform (flagged as reversing
    /// when its determinant is negative, i.e. mirrored), holding the symbol's geometry.
    /// </summary>
    internal unsafe static void AddInstance(MidaNo.GroupTree* tree, Autodesk.Revit.Geometry.Instance instance, MidaNo.StateDictionary states)
    {
        Autodesk.Revit.Geometry.Transform t = instance.Transform;
        // Rows are the images of the x, y and z axes and the origin: p' = p * matrix.
        double* matrix = stackalloc double[16] {
            t.BasisX.X, t.BasisX.Y, t.BasisX.Z, 0.0,
            t.BasisY.X, t.BasisY.Y, t.BasisY.Z, 0.0,
            t.BasisZ.X, t.BasisZ.Y, t.BasisZ.Z, 0.0,
            t.Origin.X, t.Origin.Y, t.Origin.Z, 1.0 };
        double determinant = matrix[0] * (matrix[5] * matrix[10] - matrix[6] * matrix[9])
            - matrix[1] * (matrix[4] * matrix[10] - matrix[6] * matrix[8])
            + matrix[2] * (matrix[4] * matrix[9] - matrix[5] * matrix[8]);
        MidaNo.GroupTree* insert = NewGroupTree(null);
        try
        {
            SetInsert(&insert->m_group, 1);
            LcNwcTransform transform;
            CreateAffine(&transform, matrix, determinant < 0.0 ? 1 : 0);
            LiNwcNodeAddAttribute(GetNode(insert), *(LcNwcAttribute__Handle**)&transform);
            Destruct(&transform);
            AddGeometryElement(insert, instance.SymbolGeometry, states);
            AddNode(tree, GetNode(insert));
        }
        finally
        {
            Destruct((std.df*)&insert);
        }
    }

    /// <summary>
    /// A mesh: one geometry node streamed through StreamMesh.
    /// </summary>
    internal unsafe static void AddMesh(MidaNo.GroupTree* tree, Autodesk.Revit.Geometry.Mesh mesh, MidaNo.StateDictionary states)
    {
        AddMeshNode(tree, mesh, null);
    }

    /// <summary>
    /// Streams the mesh into a new geometry node, gives it the material (if any) and adds it to
    /// the tree.
    /// </summary>
    internal unsafe static void AddMeshNode(MidaNo.GroupTree* tree, Autodesk.Revit.Geometry.Mesh mesh, LcNwcMaterial* material)
    {
        MidaNo.NwGeom geom;
        LcNwcGeometry* geometry = AsGeometry(&geom);
        *(LcNwcGeometry__Handle**)geometry = LiNwcGeometryCreate();
        LcNwcGeometryStream stream;
        *(LcNwcGeomStream__Handle**)&stream = LiNwcGeometryOpenStream(*(LcNwcGeometry__Handle**)geometry);
        StreamMesh(tree, mesh, &stream);
        LiNwcGeometryCloseStream(*(LcNwcGeometry__Handle**)geometry, *(LcNwcGeomStream__Handle**)&stream);
        if (material != null)
        {
            LiNwcNodeAddAttribute(*(LcNwcNode__Handle**)geometry, *(LcNwcAttribute__Handle**)material);
        }
        AddNode(tree, *(LcNwcNode__Handle**)geometry);
        Destruct(geometry);
    }
}
