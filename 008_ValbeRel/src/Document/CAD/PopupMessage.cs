/*
 * Builds and shows an information popup for a CAD drawing entity. FillPopupEntityDataList turns a
 * figure into an ordered list of PopupLineMessage rows. The first row names the entity type, then
 * come its layer and color, then rows that depend on the type, such as names, codes, coordinates,
 * lengths or areas, all formatted through DocumentSettings. AddPointCoordinates adds coordinate
 * rows to such a list. ShowInfoMessage takes the list and a DotNetBar ButtonItem, removes the
 * button's previous sub-items except ItemContainers, rebuilds them (the first row as a styled
 * title, the rest as label/value items) and pops the button up near a pixel position. BeginGroup
 * flags on rows carry over to the items and split them into visual groups; the ButtonItem is
 * reused across calls, so emptying must come before filling.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;
using ValbeRel.Document.Survey;
using DevComponents.DotNetBar;
using VectorDraw.Professional.vdFigures;
using MultiLang;

namespace ValbeRel.Document.CAD
{
    /// <summary>
    /// Classe che rappresenta un messaggio popup nel widget di misura corrente
    /// </summary>
    class PopupMessage
    {

        /// <summary>
        /// Aggiunge le coordinate di un punto alla lista di valori da visualizzare in un popup
        /// </summary>
        /// <param name="lst">Lista corrente di valori</param>
        /// <param name="pP">Punto di cui aggiungere la coordinata</param>
        /// <param name="b3D">VERO per aggiungere anche la coordinata Z</param>
        /// <param name="bBeginGroup">Attivo se questo gruppo di coordinate ne è il primo</param>
        public static void AddPointCoordinates(DocumentSettings settings, List<PopupLineMessage> lst, gPoint pP, bool b3D, bool bBeginGroup)
        {
            //coordinate est
            PopupLineMessage ln = new PopupLineMessage();
            // CoordOrderXY decides which axis is listed first: when true, east (x) comes before
            // north (y), otherwise north comes first. For a point (100, 200, 5) with the flag
            // false, the first row holds the north value 200 and the second the east value 100.
            if (settings.Coordinates.CoordOrderXY)
            {
                ln.Label = settings.Coordinates.EastName;
                ln.Value = settings.CoordinateToString(pP.x); 
            }
            else
            {
                ln.Label = settings.Coordinates.NorthName;
                ln.Value = settings.CoordinateToString(pP.y);
            }
            // Only the first coordinate row carries the caller's BeginGroup flag, so the two or
            // three coordinate rows are separated from earlier rows as a single block.
            ln.BeginGroup = bBeginGroup;
            lst.Add(ln);

            //coordinate nord
            ln = new PopupLineMessage();
            // Repeats the first test with the branches swapped, so the second row always holds
            // whichever axis the first row did not.
            if (settings.Coordinates.CoordOrderXY)
            {
                ln.Label = settings.Coordinates.NorthName;
                ln.Value = settings.CoordinateToString(pP.y); 

            }
            else
            {
                ln.Label = settings.Coordinates.EastName;
                ln.Value = settings.CoordinateToString(pP.x);
            }
            lst.Add(ln);

            // The elevation row is added only when b3D is set; TopoPoint passes HasPointElevation
            // here, so a point without elevation shows just the two planimetric rows.
            if (b3D)
            {
                //coordinate elevazione
                ln = new PopupLineMessage();
                ln.Label = settings.Coordinates.ElevName;
                ln.Value = settings.CoordinateToString(pP.z);
                lst.Add(ln);
            }
        }


        /// <summary>
        /// Inizializza la lista di valori da visualizzare all'interno di un popup sull'entità corrente
        /// </summary>
        /// <param name="settings">Impostazioni del documento corrente</param>
        /// <param name="fig">Entità da visualizzare</param>
        public static List<PopupLineMessage> FillPopupEntityDataList(DocumentSettings settings, vdFigure fig)
        {
            // Row order matters to FillPopup: the first element becomes the popup title, so the
            // entity type label must be added before anything else.
            List<PopupLineMessage> lst = new List<PopupLineMessage>();
            PopupLineMessage ln = new PopupLineMessage();

            //messaggio: tipologia dell'entità
            if (fig is vdLine)
                ln.Label = ml.ml_string(778, "Segmento");
            else if (fig is vdArc)
                ln.Label = ml.ml_string(1074, "Arco");
            else if (fig is vdCircle)
                ln.Label = ml.ml_string(1075, "Cerchio");
            else if (fig is vdText)
                ln.Label = ml.ml_string(1076, "Testo");
            else if (fig is vdMText)
                ln.Label = ml.ml_string(1077, "Testo Multilinea");
            else if (fig is vd3DFace)
                ln.Label = ml.ml_string(1078, "Faccia 3D");
            else if (fig is vdDimension)
                ln.Label = ml.ml_string(1079, "Quotatura");
            else if (fig is vdEllipse)
                ln.Label = ml.ml_string(1080, "Ellisse");
            else if (fig is vdImage)
                ln.Label = ml.ml_string(1081, "Immagine");
            else if (fig is vdInsert)
                ln.Label = ml.ml_string(1082, "Inserimento");
            else if (fig is vdPoint)
                ln.Label = ml.ml_string(410, "Punto");
            else if (fig is vdPolyline)
                ln.Label = ml.ml_string(1083, "Polilinea");
            else if (fig is vdImage)
                ln.Label = ml.ml_string(1081, "Immagine");
            else if (fig is TopoPoint)
            {
                // A TopoPoint gets one of two titles depending on whether its PointType is
                // Background.
                TopoPoint pt = (TopoPoint)fig;
                if (pt.PointType == LorleTor.PointType.Background)
                    ln.Label = ml.ml_string(610, "Punto di Fondo");
                else
                    ln.Label = ml.ml_string(604, "Punto Topografico");
            }
            else if (fig is Parcel)
                ln.Label = ml.ml_string(274, "Poligonale");
            else if (fig is MeasureGPS)
                ln.Label = ml.ml_string(193, "Misura GPS");
            else if (fig is MeasureGPSAlignOffset)
                ln.Label = ml.ml_string(1084, "Misura GPS - Offset e allineamento");
            else if (fig is MeasureGPSDistDist)
                ln.Label = ml.ml_string(1085, "Misura GPS - Dist. lineare");
            else if (fig is MeasureTPS)
                ln.Label = ml.ml_string(192, "Misura TPS");
            else
                ln.Label = "";
            // The title row is shown from its Label only, so its Value stays empty.
            ln.Value = "";
            lst.Add(ln);

            //messaggio: layer su cui è posizionata l'entità
            ln = new PopupLineMessage();
            ln.Label = ml.ml_string(1086, "Layer");
            // Second row: the name of the layer the figure lies on.
            ln.Value = fig.Layer.Name;
            lst.Add(ln);

            //messaggio: colore dell'entità
            ln = new PopupLineMessage();
            // Marks the row as a color row so FillPopup builds color markup for it instead of
            // plain text.
            ln.ValueType = PopupLineValueType.Color;
			// When the pen color follows the layer, the layer's pen color is reported and the
			// label says so. In both branches the value is written as "R,G,B"; a pure red pen
			// gives "255,0,0".
			if (fig.PenColor.ByLayer)
            {                
                ln.Label = ml.ml_string(1087, "Colore dal Layer");
				ln.Value = fig.Layer.PenColor.Red + "," + fig.Layer.PenColor.Green + "," + fig.Layer.PenColor.Blue;
            }
            else
            {
				ln.Label = ml.ml_string(1088, "Colore");
				ln.Value = fig.PenColor.Red + "," + fig.PenColor.Green + "," + fig.PenColor.Blue;
            }
            lst.Add(ln);

            //messaggio: proprietà dell'oggetto
            if (fig is TopoPoint)
            {
                // Name and code form one group; the coordinates that follow open a second group
                // because AddPointCoordinates is called with bBeginGroup true.
                TopoPoint pt = (TopoPoint)fig;

                //messaggio: punto topografico'
                ln = new PopupLineMessage();
                ln.Label = ml.ml_string(167, "Nome");
                ln.Value = pt.PointName;
				ln.BeginGroup = true;
                lst.Add(ln);

                //messaggio: codice punto topografico'
                ln = new PopupLineMessage();
                ln.Label = ml.ml_string(565, "Codice");
                ln.Value = pt.PointCode;
                lst.Add(ln);

                //messaggio: coordinate punto topografico
                AddPointCoordinates(settings, lst, pt.Origin, pt.HasPointElevation, true);
                
            }
            else if (fig is Parcel)
            {
                // A Parcel shows its name in one group, then its measurements in a second group.
                Parcel pd = (Parcel)fig;

                //messaggio: nome parcella
                ln = new PopupLineMessage();
                ln.Label = ml.ml_string(167, "Nome");
                ln.Value = pd.ParcelName;
				ln.BeginGroup = true;
                lst.Add(ln);

                // bFirst ensures just one separator before the measurement rows. A closed parcel
                // gives Area with BeginGroup true and Perimeter with false; an open parcel skips
                // Area, so Perimeter starts the group.
                bool bFirst = true;

                // Area is reported only for closed parcels, since an open outline encloses no
                // area.
                if (pd.Closed)
                {
                    //messaggio: area
                    ln = new PopupLineMessage();
                    ln.Label = ml.ml_string(431, "Area");
                    ln.Value = settings.AreaToString(pd.Area);
					ln.BeginGroup = bFirst;
                    lst.Add(ln);

					bFirst = false;
				}

                //messaggio: perimetro
                ln = new PopupLineMessage();
                ln.Label = ml.ml_string(707, "Perimetro");
                ln.Value = settings.DistanceToString(pd.Perimeter);
				ln.BeginGroup = bFirst;
				lst.Add(ln);
            }
            else if (fig is MeasureGPS)
            {
                MeasureGPS gpsd = (MeasureGPS)fig;

                //messaggio: stazione di riferimento
                bool bFirst = true;
                // The reference station row is added only when BaseName is not empty. bFirst then
                // makes the point name row start the group in its place, so the group always has
                // exactly one opening separator.
                if (gpsd.BaseName.Length > 0)
                {
                    ln = new PopupLineMessage();
                    ln.Label = ml.ml_string(998, "Stazione di riferimento");
                    ln.Value = gpsd.BaseName;
				    ln.BeginGroup = bFirst;
                    lst.Add(ln);

				    bFirst = false;
				}

                //messaggio: nome punto topografico
                ln = new PopupLineMessage();
                ln.Label = ml.ml_string(410, "Punto");
                ln.Value = gpsd.PointName;
				ln.BeginGroup = bFirst;
				lst.Add(ln);

				// After the point name row, the code row always continues the same group.
				bFirst = false;

				//messaggio: codice punto topografico
				ln = new PopupLineMessage();
				ln.Label = ml.ml_string(565, "Codice");
				ln.Value = gpsd.PointCode;
				ln.BeginGroup = bFirst;
				lst.Add(ln);
            }
            else if (fig is MeasureGPSAlignOffset)
            {
                // Rows form three groups: point and code, then the two reference point names, then
                // the aligned reference with its distance and offsets.
                MeasureGPSAlignOffset gpsd = (MeasureGPSAlignOffset)fig;

                //messaggio: nome punto topografico
                ln = new PopupLineMessage();
                ln.Label = ml.ml_string(410, "Punto");
                ln.Value = gpsd.PointName;
				ln.BeginGroup = true;
                lst.Add(ln);

                //messaggio: codice punto topografico
                ln = new PopupLineMessage();
                ln.Label = ml.ml_string(565, "Codice");
                ln.Value = gpsd.PointCode;
				ln.BeginGroup = false;
				lst.Add(ln);

				//messaggio: punto di riferimento 1
				ln = new PopupLineMessage();
                ln.Label = ml.ml_string(1089, "Riferimento 1");
                ln.Value = gpsd.Point1Name;
				ln.BeginGroup = true;
				lst.Add(ln);

                //messaggio: punto di riferimento 2
                ln = new PopupLineMessage();
                ln.Label = ml.ml_string(1090, "Riferimento 2");
                ln.Value = gpsd.Point2Name;
				ln.BeginGroup = false;
				lst.Add(ln);

                //messaggio: punto di riferimento allineato
                ln = new PopupLineMessage();
                ln.Label = ml.ml_string(1091, "Riferimento allineato");
                // ReferencePointFirst chooses which of the two reference names is reported as the
                // aligned one.
                if (gpsd.ReferencePointFirst)
                    ln.Value = gpsd.Point1Name;
                else
                    ln.Value = gpsd.Point2Name;
				// The aligned reference opens the third group; the distance and offset rows after
				// it keep BeginGroup false.
				ln.BeginGroup = true;
				lst.Add(ln);

                //messaggio: distanza riferimenti
                ln = new PopupLineMessage();
                ln.Label = ml.ml_string(428, "Distanza");
                ln.Value = settings.DistanceToString(gpsd.Distance);
				ln.BeginGroup = false;
				lst.Add(ln);

                //messaggio: offset laterale
                ln = new PopupLineMessage();
                ln.Label = ml.ml_string(1092, "Offset");
                ln.Value = settings.DistanceToString(gpsd.HorizOffset);
				ln.BeginGroup = false;
				lst.Add(ln);

                //messaggio: offset altimetrico
                if (gpsd.VertOffset.IsValue)
                {
                    // The vertical offset row appears only when VertOffset holds a value. It is
                    // formatted as an elevation, while the horizontal offset above uses the
                    // distance format.
                    ln = new PopupLineMessage();
                    ln.Label = ml.ml_string(1092, "Offset");
                    ln.Value = settings.ElevationToString(gpsd.VertOffset.Value);
					ln.BeginGroup = false;
					lst.Add(ln);
                }
            }
            else if (fig is MeasureGPSDistDist)
            {
                // Rows form three groups: point and code, reference point 1 with its distances,
                // and reference point 2 with its distances. Each vertical distance is shown only
                // when it holds a value.
                MeasureGPSDistDist gpsd = (MeasureGPSDistDist)fig;

                //messaggio: nome punto topografico
                ln = new PopupLineMessage();
                ln.Label = ml.ml_string(410, "Punto");
                ln.Value = gpsd.PointName;
				ln.BeginGroup = true;
                lst.Add(ln);

                //messaggio: codice punto topografico
                ln = new PopupLineMessage();
                ln.Label = ml.ml_string(565, "Codice");
                ln.Value = gpsd.PointCode;
				ln.BeginGroup = false;
				lst.Add(ln);

				//messaggio: punto di riferimento 1
				ln = new PopupLineMessage();
                ln.Label = ml.ml_string(1093, "Punto di riferimento 1");
                ln.Value = gpsd.Point1Name;
				// Reference point 1 opens its own group, followed by its horizontal and optional
				// vertical distance.
				ln.BeginGroup = true;
				lst.Add(ln);

                //messaggio: distanza orizzontale dal punto 1
                ln = new PopupLineMessage();
                ln.Label = ml.ml_string(1094, "Dist. Hz. dal punto di rif. 1");
                ln.Value = settings.DistanceToString(gpsd.HorizDistanceFrom1);
				ln.BeginGroup = false;
				lst.Add(ln);

                //messaggio: differenza altimetrica dal punto 1
                if (gpsd.VertDistanceFrom1.IsValue)
                {
                    ln = new PopupLineMessage();
                    ln.Label = ml.ml_string(1095, "Dist. Vert. dal punto di rif. 1");
                    ln.Value = settings.ElevationToString(gpsd.VertDistanceFrom1.Value);
					ln.BeginGroup = false;
					lst.Add(ln);
                }

                //messaggio: punto di riferimento 2
                ln = new PopupLineMessage();
                ln.Label = ml.ml_string(1096, "Punto di riferimento 2");
                ln.Value = gpsd.Point2Name;
				// Reference point 2 opens a new group, so its distances are separated from those
				// of point 1.
				ln.BeginGroup = true;
				lst.Add(ln);

                //messaggio: distanza orizzontale dal punto 2
                ln = new PopupLineMessage();
                ln.Label = ml.ml_string(1097, "Dist. Hz. dal punto di rif. 2");
                ln.Value = settings.DistanceToString(gpsd.HorizDistanceFrom2);
				ln.BeginGroup = false;
				lst.Add(ln);

                //messaggio: differenza altimetrica dal punto 2
                if (gpsd.VertDistanceFrom2.IsValue)
                {
                    ln = new PopupLineMessage();
                    ln.Label = ml.ml_string(1098, "Dist. Vert. dal punto di rif. 2");
                    ln.Value = settings.ElevationToString(gpsd.VertDistanceFrom2.Value);
					ln.BeginGroup = false;
					lst.Add(ln);
                }
            }
            else if (fig is MeasureTPS)
            {
                // Station, point name and code make a single group, opened by the station row.
                MeasureTPS tpsd = (MeasureTPS)fig;

                //messaggio: stazione di riferimento
                ln = new PopupLineMessage();
                ln.Label = ml.ml_string(992, "Stazione TPS");
                ln.Value = tpsd.BaseName;
				ln.BeginGroup = true;
				lst.Add(ln);

                //messaggio: nome punto topografico
                ln = new PopupLineMessage();
                ln.Label = ml.ml_string(410, "Punto");
                ln.Value = tpsd.PointName;
				ln.BeginGroup = false;
				lst.Add(ln);

				//messaggio: codice punto topografico
				ln = new PopupLineMessage();
				ln.Label = ml.ml_string(565, "Codice");
				ln.Value = tpsd.PointCode;
				ln.BeginGroup = false;
				lst.Add(ln);

				//messaggio: modalità di battuta
				if (tpsd.MeasureMode != MeasureTPSMode.Normal)
                {
                    // The mode row is added only for modes other than Normal and appears as a
                    // separate group. Its value is the text for the matching MeasureTPSMode.
                    ln = new PopupLineMessage();
                    ln.Label = ml.ml_string(1099, "Modalità");
                    if (tpsd.MeasureMode == MeasureTPSMode.OnlyHA)
                        ln.Value = ml.ml_string(1100, "Solo Angolo Orizzontale");
                    else if (tpsd.MeasureMode == MeasureTPSMode.OffsetHA)
                        ln.Value = ml.ml_string(1101, "Solo Angolo Orizzontale con Offset");
                    else if (tpsd.MeasureMode == MeasureTPSMode.OffsetVA)
                        ln.Value = ml.ml_string(1102, "Solo Angolo Verticale con Offset");
                    else if (tpsd.MeasureMode == MeasureTPSMode.OffsetDistance)
                        ln.Value = ml.ml_string(806, "Solo Distanza con Offset");
                    else if (tpsd.MeasureMode == MeasureTPSMode.F1F2)
                        ln.Value = ml.ml_string(1103, "Collimazione con massima ellitticità '+'/'-'");
					ln.BeginGroup = true;
					lst.Add(ln);
                }
            }
            else
            {
                //messaggio: tipo di linea dell'entità
                ln = new PopupLineMessage();
                // This branch handles plain CAD figures and any type not matched above. First
                // comes a line type row; when the line type follows the layer, the layer's line
                // type name is shown instead.
                if (fig.LineType.IsByLayer())
                {
                    ln.Label = ml.ml_string(1104, "Tipo di linea dal Layer");
                    ln.Value = fig.Layer.LineType.Name;
                }
                else
                {
                    ln.Label = ml.ml_string(171, "Tipo di linea");
                    ln.Value = fig.LineType.Name;
                }
                lst.Add(ln);

                // Only lines, arcs, circles and polylines get measurement rows. Other figures,
                // such as texts, images or inserts, end with the line type row.
                if (fig is vdLine)
                {
                    vdLine ed = (vdLine)fig;

					//messaggio: lunghezza
					ln = new PopupLineMessage();
					ln.Label = ml.ml_string(1105, "Lunghezza");
					ln.Value = settings.DistanceToString(ed.Length());
					ln.BeginGroup = true;
					lst.Add(ln);
				}
                else if (fig is vdArc)
                {
                    vdArc ed = (vdArc)fig;

					//messaggio: lunghezza
					ln = new PopupLineMessage();
					ln.Label = ml.ml_string(1105, "Lunghezza");
					ln.Value = settings.DistanceToString(ed.Length());
					ln.BeginGroup = true;
					lst.Add(ln);
                }
                else if (fig is vdCircle)
                {
                    // A circle reports both its perimeter, from Length(), and its area, in one
                    // group.
                    vdCircle ed = (vdCircle)fig;

                    //messaggio: perimetro
                    ln = new PopupLineMessage();
                    ln.Label = ml.ml_string(707, "Perimetro");
                    ln.Value = settings.DistanceToString(ed.Length());
					ln.BeginGroup = true;
					lst.Add(ln);

					//messaggio: area
					ln = new PopupLineMessage();
                    ln.Label = ml.ml_string(431, "Area");
                    ln.Value = settings.AreaToString(ed.Area());
					ln.BeginGroup = false;
					lst.Add(ln);
                }
                else if (fig is vdPolyline)
                {
                    vdPolyline ed = (vdPolyline)fig;
                    // Whether the polyline is closed decides two things: the first row is labelled
                    // as a perimeter or as a length, and the area and note rows are added only
                    // when it is closed.
                    bool bClosed = (CADFunctions.IsPolylineClosed((vdPolyline)fig));

                    //messaggio: perimetro o lunghezza
                    ln = new PopupLineMessage();
                    if(bClosed)
                        ln.Label = ml.ml_string(707, "Perimetro");
                    else
                        ln.Label = ml.ml_string(1105, "Lunghezza");
                    ln.Value = settings.DistanceToString(ed.Length());
					ln.BeginGroup = true;
					lst.Add(ln);

					//messaggio: area
					if (bClosed)
                    {
                        ln = new PopupLineMessage();
                        ln.Label = ml.ml_string(431, "Area");
                        // Math.Abs keeps the displayed area non-negative whatever sign Area()
                        // returns.
                        ln.Value = settings.AreaToString(Math.Abs(ed.Area()));
						ln.BeginGroup = false;
						lst.Add(ln);
                    
                        // A row with an empty label carries an explanatory note as its value and
                        // stands in its own group after the area.
                        ln = new PopupLineMessage();
                        ln.Label = "";
                        ln.Value = ml.ml_string(1106, "NOTA: Aree e perimetri sono proiezioni geometriche");
						ln.BeginGroup = true;
						lst.Add(ln);
                    }
                }

            }

            // The caller passes this list to ShowInfoMessage, whose FillPopup step uses the first
            // element as the title.
            return lst;

        }

        /// <summary>
        /// Svuota la lista di widget figli del pulsante contenitore dei valori dentro un messaggio
        /// </summary>
        /// <param name="popupMessage">Il pulsante</param>
        private static void EmptyPopup(ButtonItem popupMessage)
        {
            //svuota il contenitore (esclusi gli ItemContainer)
            for (int n = popupMessage.SubItems.Count - 1; n >= 0; n--)
                if (!(popupMessage.SubItems[n] is ItemContainer))
                    popupMessage.SubItems.RemoveAt(n);
        }

		/// <summary>
		/// Popola il pulsante contenitore con una lista di stringhe
		/// </summary>
		/// <param name="popupMessage">Il pulsante</param>
		/// <param name="lst">Lista di stringhe</param>
		private static void FillPopup(ButtonItem popupMessage, List<PopupLineMessage> lst)
        {
            //controllo che il widget non sia vuoto
            if (lst.Count > 0)
            {
                // An empty list adds nothing, which leaves the button with only the ItemContainers
                // kept by EmptyPopup.
                PopupLineMessage lns = lst[0];

                //la prima stringa è riservata come titolo del messaggio
                int n = popupMessage.SubItems.Add(new LabelItem("plabelTitolo", lns.Label));
                popupMessage.SubItems[n].Text = lns.Label;
                ((LabelItem)popupMessage.SubItems[n]).TextAlignment = StringAlignment.Center;
                ((LabelItem)popupMessage.SubItems[n]).BackColor = StyleManager.MetroColorGeneratorParameters.BaseColor;
                ((LabelItem)popupMessage.SubItems[n]).ForeColor = Color.White;
                ((LabelItem)popupMessage.SubItems[n]).Font = new Font("Segoe UI", 9, FontStyle.Bold);
                ((LabelItem)popupMessage.SubItems[n]).BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
                ((LabelItem)popupMessage.SubItems[n]).BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
                ((LabelItem)popupMessage.SubItems[n]).PaddingLeft = 4;
                ((LabelItem)popupMessage.SubItems[n]).PaddingRight = 4;
                ((LabelItem)popupMessage.SubItems[n]).PaddingTop = 4;
                ((LabelItem)popupMessage.SubItems[n]).PaddingBottom = 4;

                //le restanti stringhe vengono aggiunte in un LabelItem in cui nome e valore sono formattati con marcatori di testo.
                for (int i = 1; i < lst.Count; i++)
                {
                    // Every row after the title becomes exactly one new sub-item, appended in list
                    // order.
                    lns = (PopupLineMessage)lst[i];

                    //creazione nuovo messaggio
					if (lns.ValueType == PopupLineValueType.Button)
					{
						// Button rows become text-only buttons that show only the Label; their
						// Value is not displayed.
						n = popupMessage.SubItems.Add(new ButtonItem());
						((ButtonItem)popupMessage.SubItems[n]).ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
						((ButtonItem)popupMessage.SubItems[n]).Text = lns.Label;
					}
					else
					{
						// All other rows become labels with wider horizontal than vertical
						// padding.
						n = popupMessage.SubItems.Add(new LabelItem());
						((LabelItem)popupMessage.SubItems[n]).PaddingLeft = 8;
						((LabelItem)popupMessage.SubItems[n]).PaddingRight = 8;
						((LabelItem)popupMessage.SubItems[n]).PaddingBottom = 2;
						((LabelItem)popupMessage.SubItems[n]).PaddingTop = 2;
					}
					// BeginGroup is copied onto the item so DotNetBar draws a group separator
					// before it.
					popupMessage.SubItems[n].BeginGroup = lns.BeginGroup;

                    //controllo il tipo di widget da aggiungere
                    if (lns.ValueType != PopupLineValueType.Button)
                    {
                        // The label part is wrapped in DotNetBar text-markup font tags. Their size
                        // is LabelWidth plus 120 percent and their color is "#" followed by
                        // LabelWidth; with LabelWidth 0 this gives size "+120%" and color "#0".
                        // Plain rows append Value as text after the closing tags, while color rows
                        // put Value inside a font color attribute.
                        if (lns.ValueType == PopupLineValueType.Color)
                                ((LabelItem)popupMessage.SubItems[n]).Text = "<font size = \"+" + Convert.ToString(lns.LabelWidth+ 120) + "%\">" +
                                                                                "<font color = \"#" + Convert.ToString(lns.LabelWidth) + "\">" + lns.Label + ": " +
                                                                                "</font></font><font color = \"" + lns.Value + "\">" +
                                                                                "</font>";
                        else
                                ((LabelItem)popupMessage.SubItems[n]).Text = "<font size = \"+" + Convert.ToString(lns.LabelWidth + 120) + "%\">" +
                                                                                "<font color = \"#" + Convert.ToString(lns.LabelWidth) + "\">" + lns.Label + ": " +
                                                                                "</font></font>" +
                                                                                lns.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Funzione che popola un pulsante contenitore con una lista di stringhe e lo visualizza dove specificato
        /// </summary>
        /// <param name="popupMessage">Il pulsante</param>
        /// <param name="pos">Posizione in pixel rispetto all'area di disegno</param>
        /// <param name="lst">Lista di stringhe</param>        
        public static void ShowInfoMessage(ButtonItem popupMessage, Point pos, List<PopupLineMessage> lst)
        {
            //svuota il contenitore
            EmptyPopup(popupMessage);

            //popola il contenitore
            FillPopup(popupMessage, lst);

            //imposta lo scostamento del popup rispetto alla posizione
            popupMessage.PopupOffset = new Point(8,8);

            //visualizza il messaggio
            popupMessage.Popup(pos);
        }
    }

}
