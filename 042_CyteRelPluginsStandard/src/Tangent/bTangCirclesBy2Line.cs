/*
 * Tool that asks for two polyline edges and then runs a tangent-circles editor between them. Steps
 * are chained through editor-stopped callbacks. Each handler unsubscribes itself, reads what the
 * finished selector picked, then starts the next step, goes back a step, restarts the tool or
 * stops it. The transform tf created at start is passed to Util.getEdge to take the edge at each
 * picked point. Picked lines stay marked until they are released or the tool stops.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex;
using drarebex.util;
using System.Globalization;
using System.Resources;
using CyteRel.Plugins.Standard.Properties;
using System.Threading;
using drarebex.sys;
using drarebex.util.editor;
using drarebex.geom.g2D;

namespace CyteRel.Plugins.Standard.Tangent
{ 
[PluginAttribute("Standard.TangCirclesBy2Line")]
public class bTangCirclesBy2Line : bCADEditor
{
	SelObjs _editor;
	int obj1, obj2;
	drarebex.geom.g3D.Point pt1, pt2;
	double[] selobj_0_body;
	double[] selobj_1_body;
	public Tform tf;
	CirclesTang2Line _editorTangent;
	/// <summary>
	/// The tool is offered once, under the draft category's tangent panel.
	/// </summary>
	public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
	{
		bCAD.LanguageID = langID;
		// Sets the UI culture from langID, so the Properties.Strings texts in the entry come from
		// the matching language resources.
		System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);

		yield return new ToolUIEnrty(bcadVers.Standard, Properties.Strings.DraftString, Properties.Strings.Tangent,
			Properties.Strings.TangCirclesBy2Line, Resources.TangCirclesBy2Line_x16);
	}

	protected override void OnEditorStarted()
	{
		tf=new Tform();
		bCAD.setTform(tf);
		StartSelectObj(Strings.ID_SEL_F_LINE, selectFirst_OnEditorStopped);
	}

	/// <summary>
	/// Each call creates a fresh single-object selector limited to xplines. The handler passed in
	/// decides the next step when it stops.
	/// </summary>
	void StartSelectObj(string message, Editor.EditorStoppedHandler editorStoppedHandler)
	{
		_editor = new SelObjs(this, false);
		_editor.OnEditorStopped += editorStoppedHandler.Invoke;
		_editor.SingeObjectSelect = true;
		_editor.DontAsk = false;
		_editor.UseFrame = false;
		_editor.ObjectsType = bCAD.pickXpline;
		_editor.MsgObjectFirst = message;
		_editor.runEditor(this);
	}

	/// <summary>
	/// A result of 1 stops the whole tool. The object list and cursor point are read before _editor
	/// is cleared, because they come from that selector.
	/// </summary>
	void selectFirst_OnEditorStopped(Editor prev, int res)
	{
		prev.OnEditorStopped -= selectFirst_OnEditorStopped;

		if (res == 1)
		{
			OnEditorStopped(prev, res);
			_editor = null;
			this.StopTool();
			return;
		}

		int[] obj = _editor.Objects;
		pt1 = _editor.PointCursor;

		OnEditorStopped(prev, res);
		_editor = null;

		if (obj == null || obj.Length == 0)
		{
			OnEditorStopped(prev, res);
			baseDir.traceErrorMessage(drarebexStrings.ErrObjSelectionEmpty);
			StopTool();
			return;
		}

		obj1 = obj[0];
		XPLINE _obj = (XPLINE)WIRE.attach(this, obj1,XPLINE.attach_body);

		// A non-null edge keeps the first line marked while the second is chosen. Otherwise
		// StartTool begins again.
		if ((selobj_0_body = Util.getEdge(_obj.body, pt1.ToTriplet(), tf)) != null)
		{
			bCAD.objectMark(obj1);
			StartSelectObj(Strings.ID_SEL_A_LINE, selectSecond_OnEditorStopped);
		}
		else
		{
			StartTool();
		}
	}

	/// <summary>
	/// A result of 1 releases the first line's mark and restarts from the beginning. An empty
	/// selection stops the tool. A picked line with no edge at the cursor sends the user back to
	/// choosing the first line.
	/// </summary>
	void selectSecond_OnEditorStopped(Editor prev, int res)
	{
		prev.OnEditorStopped -= selectSecond_OnEditorStopped;

		if (res == 1)
		{
			OnEditorStopped(prev, res);
			_editor = null;
			bCAD.objectUnMark(obj1);
			StartTool();
			return;
		}

		int[] obj = _editor.Objects;
		pt2 = _editor.PointCursor;

		OnEditorStopped(prev, res);
		_editor = null;

		if (obj == null || obj.Length == 0)
		{
			baseDir.traceErrorMessage(drarebexStrings.ErrObjSelectionEmpty);
			StopTool();
			return;
		}
		obj2 = obj[0];
		XPLINE _obj = (XPLINE)WIRE.attach(this, obj2, XPLINE.attach_body);
		if ((selobj_1_body = Util.getEdge(_obj.body, pt2.ToTriplet(), tf)) != null)
		{
			bCAD.objectMark(obj2);
			// The two edge bodies go to CirclesTang2Line. It keeps running after a point is set,
			// and when it stops, control returns through tangent_OnEditorStopped.
			_editorTangent = new CirclesTang2Line(this, selobj_0_body, selobj_1_body);
			_editorTangent.ExitOnPointed = false;
			_editorTangent.StatusString = Strings.ID_SET_POINT;
			_editorTangent.OnEditorStopped += tangent_OnEditorStopped;
			_editorTangent.OnExitToDo = OnExitBehaviour.DoNothing;
			_editorTangent.runEditor(this);
		}
		else
		{
			StartSelectObj(Strings.ID_SEL_F_LINE, selectFirst_OnEditorStopped);
		}
	}

	/// <summary>
	/// A result of 1 drops only the second line, so the user can pick another while the first stays
	/// marked. Any other result restarts the tool.
	/// </summary>
	void tangent_OnEditorStopped(Editor prev, int res)
	{
		prev.OnEditorStopped -= tangent_OnEditorStopped;
		OnEditorStopped(prev, res);
		_editor = null;
		if (res == 1)
		{
			bCAD.objectUnMark(obj2);
			obj2 = -1;
			StartSelectObj(Strings.ID_SEL_A_LINE, selectSecond_OnEditorStopped);
		}
		else
		{
			StartTool();
		}
	}

	/// <summary>
	/// Restores the host's editor, removes all marks and clears the temporary buffer before the
	/// base stop, then forces a garbage collection.
	/// </summary>
	public override void StopTool()
	{
		bCAD.fetchEditor();
		bCAD.objectUnMarkAll();
		bCAD.clearTempBuf();
		base.StopTool();
		GC.Collect();
	}
}
}
