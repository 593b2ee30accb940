/*
 * Lets the user pick two groups of curves in turn, generating ones and then envelope ones, each
 * with its own prompt and required count. Select runs the generating picks first and starts the
 * envelope picks only if they succeeded. The chosen ids are then read through Generatins and
 * Envelopes.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex.geom;

namespace CyteRel.Plugins.Standard.Surfaces.Editors {
	using Geometry;

	public class WireframeSelector {
		/// <summary>
		/// Single and Double are the exact number of picks required; Nonzero accepts any positive
		/// number.
		/// </summary>
		public enum Amount {
			Single = 1,
			Double = 2,
			Nonzero = 3,
		}

		public enum Closure {
			Unclosed,
			Closed,
			Any,
		}

		private Section _generating;
		private Section _envelope;

		class Section {
			private readonly string _status;
			private readonly Amount _amount;
			private readonly Closure _closure;

			private List<int> _selectedIds;
			private List<PolyLine> _shapes;
			private List<PolyLine> _splines;

			public Section( Amount amount, Closure closure, string status) {
				_status = status;
				_amount = amount;
				_closure = closure;
				_selectedIds = new List<int>();
			}

			/// <summary>
			/// Prompts until a fixed count is reached, returning true, or until an empty pick. An
			/// empty pick succeeds only if Single or Double has exactly its count or Nonzero has at
			/// least one.
			/// </summary>
			public bool Select() {
				double[] pt = new double[3];
				int selConditions = bCAD.pickElarc | bCAD.pickXpline;
				while( true) {
					int[] selected = bCAD.pickObject( _status, true, selConditions, pt);
					if( selected == null || selected.Length == 0)
						return ( _amount == Amount.Nonzero) ? 
							( _selectedIds.Count > 0) : 
							( _selectedIds.Count == (int) _amount);

					// A repeated pick gets a message and is ignored.
					if( _selectedIds.Contains( selected[0])) {
						bCAD.traceMessage("Данный объект уже выбран.");
						continue;
					}

					if( _closure != Closure.Any) {
						double[] h = new double[ 3];
						double[] v = new double[ 3];
						double[] pc = new double[ 3];
						double[] c = new double[ 3];
						bCAD.getElarcProps( selected[0], h, v, pc, c);
					}

					_selectedIds.Add( selected[0]);
					bCAD.objectMark( selected);

					// Nonzero keeps prompting until an empty pick.
					if( _amount != Amount.Nonzero && _selectedIds.Count == (int) _amount) break;
				}
				return true;
			}

			public List<int> Objects {
				get { return _selectedIds; }
			}

			private void BuildShapes( GenerationInfo info) {
				_shapes = new List<PolyLine>();
				_splines = new List<PolyLine>();
				for( int i = 0; i < _selectedIds.Count; ++i) {
					double[] one = bCAD.getObjectShape( _selectedIds[ i]);
					_shapes.Add( new PolyLine( one));
					double splineDim = info._useLength ? info._length : info._dimention;
					_splines.Add( new PolyLine( SplineMath.MakeSpline( one, splineDim, info._useLength)));
				}
			}
		}

		internal WireframeSelector( Amount ga, Closure gc, string gp, Amount ea, Closure ec, string ep) {
			_generating = new Section( ga, gc, gp);
			_envelope = new Section( ea, ec, ep);
		}

		internal bool Select() {
			return _generating.Select() && _envelope.Select();
		}

		internal List<int> Envelopes { get { return _envelope.Objects; } }

		internal List<int> Generatins { get { return _generating.Objects; } }
	}
}
