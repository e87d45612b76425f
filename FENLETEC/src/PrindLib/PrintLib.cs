using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;

namespace FENLETEC.PrindLib
{
 public enum ChildrenArrangeType
 {
   Horizontall,Verticall,NoChildren
 }

 public enum SquareType
 {
   OnePage,
   PagesAB,
   Multipage,
   Const,
   AutoSizeX,
   AutoSizeY,
   TableData,
   RowData
 }


 [Flags]
 public enum PrintingPositionType
 {
   None=0,
   ConstPozition=1,
   ConstSize=2,
   AllOnPage=8
 }

 public class Rant
 {
   public float Left, Right, Up, Down;
   public Rant()
   {

   }
 }

 public class PrintSquareList:List<PrintSquare>
 {
   PrintSquare parentClass;

   public PrintSquareList(PrintSquare s)
	 {
     parentClass = s;
   }

   public void Add(PrintSquare s) 
   {
     s.Parent = parentClass;
     base.Add(s);
   }
 }


 public class PrintSquare:ICloneable
 {

   public PointF Poz;
   public SizeF Size;
   public Rant Frame;
   public Font Font;
   public StringFormat TextFormat;
   public Color FrameColor = Color.Black;
   public Color FontKolor = Color.Black;
   public string Text = "";
   public string Name = "";
   public float PercentWidth;
   public float PercentHeight;
   public SizeType HeightSizeType;
   public SizeType WidthSizeType;
   public ChildrenArrangeType ChildrenArrange;
   public PrintingPositionType PrintPosition;
   public SquareType SquareType;
   public PrintSquare Parent;
   public PrintSquareList Childrens;
   public static Font DefaultFont = new Font("Arial", 7.0f);
   public static Color DefaultFontColor = Color.Black;
   public static StringFormat DefaultTextFormat = new StringFormat();

   public PrintSquare()
   {
     Poz = new PointF();
     Size = new SizeF();
     Childrens = new PrintSquareList(this);
     Frame = new Rant();
     Font = PrintSquare.DefaultFont;
     FontKolor = PrintSquare.DefaultFontColor;
     TextFormat = PrintSquare.DefaultTextFormat;
     SquareType = SquareType.Const;
     PrintPosition = PrintingPositionType.None;
   }
   
   static PrintSquare()
   {
     DefaultTextFormat.Alignment = StringAlignment.Near;
     DefaultTextFormat.LineAlignment = StringAlignment.Near;
   }
   
   public void Paint(Graphics g)
   {
     if (Childrens.Count == 0)
     {
       using (SolidBrush brush = new SolidBrush(FontKolor))
         g.DrawString(Text, Font, brush, 
           new RectangleF(Poz.X, Poz.Y, Size.Width, Size.Height),TextFormat);
     }
     else
     {
       foreach (PrintSquare s in Childrens)
       {
         s.Paint(g);
       }
     }

     if (Frame.Up > 0)
     {
       using (Pen pen = new Pen(FrameColor, Frame.Up))
         g.DrawLine(pen, Poz.X, Poz.Y, Poz.X + Size.Width, Poz.Y);
     }
     if (Frame.Right > 0)
     {
       using (Pen pen = new Pen(FrameColor, Frame.Right))
         g.DrawLine(pen, Poz.X + Size.Width, Poz.Y, Poz.X + Size.Width, Poz.Y + Size.Height);
     }
     if (Frame.Down > 0)
     {
       using (Pen pen = new Pen(FrameColor, Frame.Down))
         g.DrawLine(pen, Poz.X + Size.Width, Poz.Y + Size.Height, Poz.X, Poz.Y + Size.Height);
     }
     if (Frame.Left > 0)
     {
       using (Pen pen = new Pen(FrameColor, Frame.Left))
         g.DrawLine(pen, Poz.X, Poz.Y + Size.Height, Poz.X, Poz.Y);
     }
   }

   public virtual void ResetSizes()
   {
     float consthSizes = 0;
     float percenthSizes = 0;
     float constwSizes = 0;
     float percentwSizes = 0;
     for(int i=0;i<Childrens.Count;i++)
       if (ChildrenArrange == ChildrenArrangeType.Horizontall)
       {
         if (Childrens[i].WidthSizeType == SizeType.Absolute)
         {
           float before = constwSizes;
           constwSizes += Childrens[i].Size.Width;
           if (constwSizes > Size.Width)
           {
             // A fixed child that overflows the parent is trimmed to the space left before it.
             Childrens[i].Size.Width = Size.Width - before;
           }
         }
         if (consthSizes < Childrens[i].Size.Height)
         {
           consthSizes = Childrens[i].Size.Height;
         }
       }
       else
       {
         if (Childrens[i].HeightSizeType == SizeType.Absolute)
         {
           float before = consthSizes;
           consthSizes += Childrens[i].Size.Height;
           if (consthSizes > Size.Height)
           {
             Childrens[i].Size.Height = Size.Height - before;
           }
         }
         if (constwSizes < Childrens[i].Size.Width)
         {
           constwSizes = Childrens[i].Size.Width;
         }
       }

     // Percent sizes share only what fixed sizes leave over, and only when room is left in both
     // directions.
     if (consthSizes < Size.Height && constwSizes < Size.Width)
     {
       float hrest = Size.Height - consthSizes;
       float wrest = Size.Width - constwSizes;
       for (int i = 0; i < Childrens.Count; i++)
       {
         if (Childrens[i].HeightSizeType == SizeType.Percent)
         {
           float before = percenthSizes;
           percenthSizes += Childrens[i].PercentHeight;
           // When the running total passes 100 percent, this child's share is capped to what is
           // left, e.g. 70 + 50 becomes 70 + 30.
           if (percenthSizes > 100)
           {
             Childrens[i].PercentHeight = (int)(100 - before);
             percenthSizes = 100;
           }
           Childrens[i].Size.Height = (hrest * Childrens[i].PercentHeight)/ 100;
           consthSizes += Childrens[i].Size.Height;
         }
         if (Childrens[i].WidthSizeType == SizeType.Percent)
         {
           float before = percentwSizes;
           percentwSizes += Childrens[i].PercentWidth;
           if (percentwSizes > 100)
           {
             Childrens[i].PercentWidth = (int)(100 - before);
             percentwSizes = 100;
           }
           Childrens[i].Size.Width = (wrest * Childrens[i].PercentWidth)/ 100;
           constwSizes += Childrens[i].Size.Width;
         }
       }
     }

     int aHeight = 0;
     int aWidth = 0;
     for (int i = 0; i < Childrens.Count; i++)
     {
        if (Childrens[i].HeightSizeType == SizeType.AutoSize)
        {
          aHeight++;
        }
        if (Childrens[i].WidthSizeType == SizeType.AutoSize)
        {
          aWidth++;
        }
     }
     if (aHeight > 0)
     {
       float hh ;
       if (this.ChildrenArrange == ChildrenArrangeType.Horizontall)
       {
         hh = Size.Height ;
       }
       else
       {
         // Auto-size children split the leftover height evenly, e.g. 100 left over with 4 of them
         // gives 25 each.
         hh = (Size.Height - consthSizes)/aHeight;
       }
       for (int i = 0; i < Childrens.Count; i++)
       {
         if (Childrens[i].HeightSizeType == SizeType.AutoSize)
         {
           Childrens[i].Size.Height = hh;
         }
       }
     }
     if (aWidth > 0)
     {
       float ww;
       if (this.ChildrenArrange == ChildrenArrangeType.Horizontall)
       {
         ww = (Size.Width - constwSizes) / aWidth;
       }
       else
       {
         ww = Size.Width;
       }
       for (int i = 0; i < Childrens.Count; i++)
       {
         if (Childrens[i].WidthSizeType == SizeType.AutoSize)
         {
           Childrens[i].Size.Width = ww;
         }
       }
     }
     // Sizes go top-down: children are sized only after this square's own size is settled.
     foreach (PrintSquare s in Childrens)
     {
        if (s.Childrens.Count > 0)
        {
          s.ResetSizes();
        }
     }
   }

   public virtual void ResetPositions()
   {
     if (Childrens.Count > 0)
     {
       Childrens[0].Poz.X = this.Poz.X;
       Childrens[0].Poz.Y = this.Poz.Y;
       if (ChildrenArrange == ChildrenArrangeType.Horizontall)
       {
         for (int i = 1; i < Childrens.Count; i++)
         {
           // Each child starts where the previous one ends, so sizes must be set before positions.
           PrintSquare prev = Childrens[i-1];
           Childrens[i].Poz.X = prev.Poz.X + prev.Size.Width;
           Childrens[i].Poz.Y =  prev.Poz.Y;
         }
       }
       else
       {
         for (int i = 1; i < Childrens.Count; i++)
         {
           PrintSquare prev = Childrens[i-1];
           Childrens[i].Poz.X = prev.Poz.X;
           Childrens[i].Poz.Y =  prev.Poz.Y + prev.Size.Height;
         }
       }
       foreach (PrintSquare s in Childrens)
       {
         if (s.Childrens.Count > 0)
         {
           s.ResetPositions();
         }
       }
     }
   }
  
   public void BindVars(string text, string var)
   {
     this.Text = this.Text.Replace(var, text);
     foreach (PrintSquare s in this.Childrens)
     {
       s.BindVars(text, var);
     }
   }

   public void BindText(string text, string squarename)
   {
     if (Name == squarename)
     {
       Text = text;
     }
   }

   public void BindTab(DataTable dt, string squarename)
   {
     if (Text == squarename && SquareType == SquareType.TableData)
     {
       // Each data row gets a fresh clone of the row template; the cell at index i takes column i,
       // so the template needs no more cells than the table has columns.
       PrintSquare szablon = (PrintSquare) ((TableDataPS)this).RowSzablon.Clone();
       this.Childrens.Clear();
       foreach (DataRow row in dt.Rows)
       {
         PrintSquare s = (PrintSquare)szablon.Clone();
         for (int i = 0; i < s.Childrens.Count;i++)
         {
           s.Childrens[i].Text = row[i].ToString();
         }
         Childrens.Add(s);
       }
     }
     foreach (PrintSquare s in Childrens)
     {
       s.BindTab(dt,squarename);
     }
   }

    
    
    
    
   internal float	getSquareHeightToFit(PrintSquare k, Graphics g)
   {
     // sprawdzam wysoko tekstu modzliw dokonania
     SizeF needed = new SizeF(k.Size.Width, 0);
     
     SizeF needed2 = new SizeF();
     int linesfilled=0;
     int charsfitted=0;
     using (StringFormat format = new StringFormat())
       needed2 = g.MeasureString(k.Text, k.Font, needed, format, out charsfitted,out linesfilled);
     return needed2.Height ;
   }
   

   public virtual object Clone()
   {
     // MemberwiseClone shares Font and TextFormat, so Frame and the children are copied by hand.
     PrintSquare ret = (PrintSquare)this.MemberwiseClone();
     ret.Childrens = new PrintSquareList(ret);
     ret.Frame = new Rant();
     ret.Frame.Up = Frame.Up;
     ret.Frame.Down = Frame.Down;
     ret.Frame.Left = Frame.Left;
     ret.Frame.Right = Frame.Right;
     for (int i = 0; i < Childrens.Count; i++)
     {
       ret.Childrens.Add((PrintSquare) Childrens[i].Clone());
     }
     return ret;
   }

   internal List<PrintSquare> FindSquareOfType(SquareType t)
   {
     List<PrintSquare> ret = new List<PrintSquare>();
     if (SquareType == t)
     {
       ret.Add(this);

       // optymalizacja - jesli znajduje skateczek tabelki , wystarczy mi tylko on 
       //sskateczka tabelki nie moze byd w skareczku skateczek o skateczek typu typu tabelki
       if (t == SquareType.AutoSizeY || t == SquareType.TableData)
       {
         return ret;
       }
     }
     foreach (PrintSquare s in Childrens)
     {
       List<PrintSquare> a = s.FindSquareOfType(t);
       if (a.Count > 0)
       {
         ret.AddRange(a.ToArray());
       }
     }
     return ret;
   }
 }


 public class OnePagePS:PrintSquare

 {
   public Margins PageMargins;
   public OnePagePS()
   {
     SquareType = SquareType.OnePage;
     PageMargins = new Margins(100,100,100,100);
   }

   public override void ResetSizes()
   {
     float consthSizes = 0;
     float percenthSizes = 0;
     float constwSizes = 0;
     float percentwSizes = 0;
     for (int i = 0; i < Childrens.Count; i++)
       if (ChildrenArrange == ChildrenArrangeType.Horizontall)
       {
         if (Childrens[i].WidthSizeType == SizeType.Absolute)
         {
           float before = constwSizes;
           constwSizes += Childrens[i].Size.Width;
           if (constwSizes > Size.Width)
           {
             Childrens[i].Size.Width = Size.Width - before;
           }
         }
         if (consthSizes < Childrens[i].Size.Height)
         {
           consthSizes = Childrens[i].Size.Height;
         }
       }
       else
       {
         if (Childrens[i].HeightSizeType == SizeType.Absolute)
         {
           float before = consthSizes;
           consthSizes += Childrens[i].Size.Height;
           if (consthSizes > Size.Height)
           {
             Childrens[i].Size.Height = Size.Height - before;
           }
         }
         if (constwSizes < Childrens[i].Size.Width)
         {
           constwSizes = Childrens[i].Size.Width;
         }
       }

     if (consthSizes < Size.Height && constwSizes < Size.Width)
     {
       float hrest = Size.Height - consthSizes;
       float wrest = Size.Width - constwSizes;
       for (int i = 0; i < Childrens.Count; i++)
       {
         if (Childrens[i].HeightSizeType == SizeType.Percent)
         {
           float before = percenthSizes;
           percenthSizes += Childrens[i].PercentHeight;
           if (percenthSizes > 100)
           {
             Childrens[i].PercentHeight = (int)(100 - before);
             percenthSizes = 100;
           }
           Childrens[i].Size.Height = (hrest * Childrens[i].PercentHeight) / 100;
           consthSizes += Childrens[i].Size.Height;
         }
         if (Childrens[i].WidthSizeType == SizeType.Percent)
         {
           float before = percentwSizes;
           percentwSizes += Childrens[i].PercentWidth;
           if (percentwSizes > 100)
           {
             Childrens[i].PercentWidth = (int)(100 - before);
             percentwSizes = 100;
           }
           Childrens[i].Size.Width = (wrest * Childrens[i].PercentWidth) / 100;
           constwSizes += Childrens[i].Size.Width;
         }
       }
     }

     int aHeight = 0;
     int aWidth = 0;
     for (int i = 0; i < Childrens.Count; i++)
     {
       if (Childrens[i].HeightSizeType == SizeType.AutoSize)
       {
         aHeight++;
       }
       if (Childrens[i].WidthSizeType == SizeType.AutoSize)
       {
         aWidth++;
       }
     }
     if (aHeight > 0)
     {
       float hh;
       if (this.ChildrenArrange == ChildrenArrangeType.Horizontall)
       {
         // The page's auto-sizing leaves out the margins; the fixed and percent passes above do
         // not.
         hh = Size.Height - PageMargins.Top - PageMargins.Bottom ;
       }
       else
       {
         hh = (Size.Height - PageMargins.Top - PageMargins.Bottom - consthSizes) / aHeight;
       }
       for (int i = 0; i < Childrens.Count; i++)
       {
         if (Childrens[i].HeightSizeType == SizeType.AutoSize)
         {
           Childrens[i].Size.Height = hh;
         }
       }
     }
     if (aWidth > 0)
     {
       float ww;
       if (this.ChildrenArrange == ChildrenArrangeType.Horizontall)
       {
         ww = (Size.Width - PageMargins.Left - PageMargins.Right - constwSizes) / aWidth;
       }
       else
       {
         ww = Size.Width - PageMargins.Left - PageMargins.Right;
       }
       for (int i = 0; i < Childrens.Count; i++)
       {
         if (Childrens[i].WidthSizeType == SizeType.AutoSize)
         {
           Childrens[i].Size.Width = ww;
         }
       }
     }
     foreach (PrintSquare s in Childrens)
     {
       if (s.Childrens.Count > 0)
       {
         s.ResetSizes();
       }
     }
   }

   public override void ResetPositions()
   {
     // The page origin sits at the top-left margin, and all children are placed from there.
     this.Poz.X = PageMargins.Left;
     this.Poz.Y = PageMargins.Top;
     base.ResetPositions();
   }

 }

 public class AutoYPS:PrintSquare, IPageableSquare
 {
     #region IPageableSquare Members

   public PrintSquare GetPage(Graphics g)
   {
     PrintSquare page = null;
     int counter = 0;
     float szablonheight = Size.Height;
     float actualHeight = 0;
     float rowHeight = 0;
     page = new PrintSquare();
     page.ChildrenArrange = this.ChildrenArrange;
     page.Childrens.Clear();
     page.Font = this.Font;
     page.FontKolor = this.FontKolor;
     page.Frame = this.Frame;
     page.FrameColor = this.FrameColor;
     page.HeightSizeType = SizeType.Absolute;
     page.Name = this.Name;
     page.PrintPosition=PrintingPositionType.ConstSize;
     page.SquareType=SquareType.Const;
     page.Text = this.Text;
     page.TextFormat = this.TextFormat;
     page.WidthSizeType = SizeType.Absolute;
     page.Size.Width=Size.Width;
     page.Size.Height=Size.Height;
     this.ResetSizes();

     PrintSquareList newList = Childrens;
     //liczba elementow  listy rosnie wraz z dzieleniem elementow
     for (counter = 0; counter < newList.Count; counter++)
     {
       rowHeight = 0;
       PrintSquare ps = newList[counter];
         ps.WidthSizeType = SizeType.Absolute;
         ps.HeightSizeType = SizeType.Absolute;
       
         if (ps.SquareType == SquareType.AutoSizeY || ps.SquareType == SquareType.TableData)
         {
             // jesli skladowa typu autosizeY to tylko uzupelniamy reszte strony i koniec 
              ps.Size.Height = szablonheight - actualHeight;
             // AutoSizeY or table children first get the remaining page height and then page
             // themselves; a null page removes the child, and the continue then skips the item
             // that moves into its slot. A child whose rows are all on this page is removed too,
             // so no page follows without rows.
             PrintSquare pstab = (ps as IPageableSquare).GetPage(g);
             if (pstab == null)
             {
               newList.RemoveAt(counter);
               continue;
             }
             page.Childrens.Add(pstab);
             if (ps.Childrens.Count == 0)
             {
               newList.RemoveAt(counter--);
             }
             actualHeight += pstab.Size.Height;
             if (actualHeight >= szablonheight)
             {
               break;
             }
             continue;
         }
        
         if (ps.Childrens.Count == 0)
         {
           #region proste skateczki
           //proste skareczki
           if ((ps.PrintPosition & PrintingPositionType.AllOnPage) > 0) //niepodzielne skateczki , tekst zazwyczaj , lecz tez nie zawsze
           {
             // jak nie stala pozycja i rozmiar: skareczki stale nie musza dzielic sie wysokoscia
             // a wieksze wywala poza stronke dlatego nie zmieniane sa ich wymiary
             if ((ps.PrintPosition & PrintingPositionType.ConstSize) <= 0)
             {
               ps.Size.Height = getSquareHeightToFit(ps, g);
             }
             if (ps.Size.Height > szablonheight - actualHeight)
             {
               break;
             }
             else
             {
               actualHeight += ps.Size.Height;
               page.Childrens.AddRange(newList.GetRange(counter, 1));
               // Moving the item off the list shifts the rest down, so counter is stepped back
               // and the next loop pass takes the item that moved into its slot; items before it
               // that stay in the list (a table with rows left) stay where they are.
               newList.RemoveRange(counter, 1);
               //jesli wyciagne elementy z listy pocniej to musze teraz cofnad counter licznik do poczatku 
               //Powstaly nowa liste oparta na oryginalnej
               counter--;
             }
           }
           else 
           {
              if ((ps.PrintPosition & PrintingPositionType.ConstSize) <= 0)
              {
                  ps.Size.Height = getSquareHeightToFit(ps, g);
              }
             actualHeight += ps.Size.Height;
             //jest tu szansa na podzielenie
             if (actualHeight > szablonheight)
             {
               // jako element najbardziej zblizony do górnej granicy pobierzemy ten co sie zmiescil
               // trzeba go podzielid
               // wszystkie juz zmieszczone sa kompletne
               // 
               //jak sie nie zmiesci na rozmiar naszego wskaznika to obcinamy 
               float rest = szablonheight - (actualHeight - ps.Size.Height);     //reszta do szablonheight
               // Rounds the leftover height down to whole font lines, e.g. rest 50 with a 12-unit
               // font line gives 4 lines = 48; a zero result skips splitting.
               float newheightsize = (int)(rest / ps.Font.Height) * ps.Font.Height; //newheightsize to  wysokoc tyle ile sie da wsadzid na jednej stronie
               if (newheightsize == 0)
                 continue;
               //na tyle moze zostac zmniejszona wysokosc bloku pierwszego
               SizeF proposedNewSize = new SizeF(ps.Size.Width, newheightsize);
               int charsfit = 0;
               int linesfit = 0;
               //  calculate to proposed size new size, return 
               newList.Insert(counter + 1, (PrintSquare)ps.Clone());
               ps.Size.Height = rest;
               g.MeasureString(ps.Text, ps.Font, proposedNewSize, ps.TextFormat, out charsfit, out linesfit);
               if (charsfit < ps.Text.Length)
               {
                 // Keeps the charsfit characters that fit; the remainder starts after them.
                 ps.Text = ps.Text.Remove(charsfit);
               }
               //drugi dostaje co sie nie zmiescilo  zostawiajac miejsce na stopke
               newList[counter + 1].Text = newList[counter + 1].Text.Remove(0, charsfit);

               // przygotuj nastepna strone do wstawiania bekiów
               counter++;

               // After counter++ this takes the trimmed item and leaves the inserted remainder in
               // the list for the next page.
               page.Childrens.AddRange(newList.GetRange(counter - 1, 1));
               //usuwamy skareczki które sa wstawione na stronce 
               newList.RemoveRange(counter - 1, 1);

               //koniec wypelniania strony
               break;
             }
             else
             {
               //jak jeszcze sie mieszcza, to wiec wstawiamy na stronek , jak sie nie musza zmiescily usuwamy wiec tez ich ramki itd
               page.Childrens.AddRange(newList.GetRange(counter, 1));
               //usuwamy skareczki które sa wstawione na stronce 
               newList.RemoveRange(counter, 1);
               //jesli wyciagne elementy z listy to musze teraz cofnad counter licznik do poczatku 
               //Powstaly nowa liste oparta na oryginalnej
               counter--;
               //przejdz do kolejnego bloku
             }
           }
           #endregion
         }
         else  //skareczki grupujace 
         {
           // liczysz dla ka¿dego wysokosci, bierzesz max, wstawiasz do wszystkich na tej samej linii.
           //to samo dajesz do  sumy
           
           // wyliczenie wysokoci tlko dla tych ktore nie sa zablokowane na wartoc 
           if ((ps.PrintPosition & PrintingPositionType.AllOnPage) > 0)
           {
             if ((ps.PrintPosition & PrintingPositionType.ConstSize) <= 0)
             {
                ps.Size.Height = getSquareHeightToFit(ps, g);
             }

             if (ps.Size.Height > szablonheight - actualHeight)
             {
               break;
             }
             else
             {
               actualHeight += ps.Size.Height;
               page.Childrens.AddRange(newList.GetRange(counter, 1));
               newList.RemoveRange(counter, 1);
               counter--;
             }
           }
           else
           {
             for (int i = 0; i < ps.Childrens.Count; i++)
             {
               PrintSquare s = ps.Childrens[i];
               s.WidthSizeType = SizeType.Absolute;
               s.HeightSizeType = SizeType.Absolute;

               // Each cell in the row is measured on its own, and the tallest becomes the row
               // height, so all cells in one row line up.
               s.Size.Height = getSquareHeightToFit(s, g);
               if (s.Size.Height > rowHeight)
               {
                 rowHeight = s.Size.Height;
               }
             }
             ps.Size.Height = rowHeight;
             for (int i = 0; i < ps.Childrens.Count; i++)
             {
               ps.Childrens[i].Size.Height = rowHeight;
             }

             actualHeight += rowHeight;

             if (actualHeight > szablonheight)
             {
               // resetowanie wysokosci do granic strony 

               float rest = szablonheight - (actualHeight - rowHeight);     //reszta do szablonheight
               float newheightsize = (int)(rest / ps.Font.Height) * ps.Font.Height; //newheightsize to  wysokoc tyle ile sie da wsadzid na jednej stronie
               if (newheightsize == 0)
                 continue;
               //na tyle moze zostac zmniejszona wysokosc bloku pierwszego
               SizeF proposedNewSize = new SizeF(ps.Size.Width, newheightsize);
               int charsfit = 0;
               int linesfit = 0;
               //  calculate to proposed size new size, return 
               newList.Insert(counter + 1, (PrintSquare)ps.Clone());
               for (int i = 0; i < ps.Childrens.Count; i++)
               {
                 ps.Childrens[i].Size.Height = rest;
                 g.MeasureString(ps.Childrens[i].Text, ps.Childrens[i].Font, new SizeF(ps.Childrens[i].Size.Width, newheightsize), ps.Childrens[i].TextFormat, out charsfit, out linesfit);
                 if (charsfit < ps.Childrens[i].Text.Length)
                 {
                   ps.Childrens[i].Text = ps.Childrens[i].Text.Remove(charsfit);
                 }
                 //drugiwybor dostaje co sie nie zmiescilo  zostawiajac miejsce na stopke
                 newList[counter + 1].Childrens[i].Text = newList[counter + 1].Childrens[i].Text.Remove(0, charsfit);
               }
               // przygotuj nastepna strone do wstawiania bekiów
               counter++;


               page.Childrens.AddRange(newList.GetRange(counter - 1, 1));
               //usuwamy skareczki które sa wstawione na stronce 
               newList.RemoveRange(counter - 1, 1);

               //koniec wypelniania strony
               break;
             }
             else
             {
               //jak jeszcze sie mieszcza, to wiec wstawiamy na stronek , jak sie nie musza zmiescily usuwamy wiec tez ich ramki itd
               page.Childrens.AddRange(newList.GetRange(counter, 1));
               //usuwamy skareczki które sa wstawione na stronce 
               newList.RemoveRange(counter, 1);
               //jesli wyciagne elementy z listy to musze teraz cofnad counter licznik do poczatku 
               //Powstaly nowa liste oparta na oryginalnej
               counter--;
               //przejdz do kolejnego bloku
             }
           }
         }
     }

     page.ResetSizes();
     return page;
   }
     #endregion

   public override void ResetSizes()
   {
     // Both branches do the same thing: every child takes this square's full width.
     for (int i = 0; i < Childrens.Count; i++)
     {
      if (Childrens[i].HeightSizeType == SizeType.AutoSize)
      {
        Childrens[i].Size.Width  = Size.Width;
      }
      else
      {
        Childrens[i].Size.Width  = Size.Width;
      }
     }
     foreach (PrintSquare s in Childrens)
     {
       if (s.Childrens.Count > 0)
       {
         s.ResetSizes();
       }
     } 
   }
 }

 public class TableDataPS : PrintSquare, IPageableSquare
 {
   private PrintSquare rowSchema;
   public TableDataPS()
   {
     Childrens.Capacity = 1;
   }

   public PrintSquare RowSzablon
   {
     get
     {
       return rowSchema;
     }
     set
     {
       rowSchema = value;
     }
   }

   public override object Clone()
   {
     TableDataPS ret = (TableDataPS)base.Clone();
     if (ret.RowSzablon != null)
     {
       ret.RowSzablon = (PrintSquare)RowSzablon.Clone();
     }
     return ret;
   }

   #region IPageableSquare Members

   public PrintSquare GetPage(Graphics g)
   {
     PrintSquare page = null;
     int counter = 0;
     float szablonheight = Size.Height;
     float actualHeight = 0;
     float rowHeight = 0;
     page = new PrintSquare();
     page.ChildrenArrange = this.ChildrenArrange;
     page.Childrens.Clear();
     page.Font = this.Font;
     page.FontKolor = this.FontKolor;
     page.Frame = this.Frame;
     page.FrameColor = this.FrameColor;
     page.HeightSizeType = SizeType.Absolute;
     page.Name = this.Name;
     page.PrintPosition = PrintingPositionType.ConstSize;
     page.SquareType = SquareType.Const;
     page.Text = this.Text;
     page.TextFormat = this.TextFormat;
     page.WidthSizeType = SizeType.Absolute;
     // SizeF is a struct, so the page gets its own copy of the size.
     page.Size= Size;

     this.ResetSizes();
     PrintSquareList newList = Childrens;
     //liczba elementow  listy rosnie wraz z dzieleniem elementow
     for (counter = 0; counter < newList.Count; counter++)
     {
       rowHeight = 0;
       PrintSquare ps = newList[counter];
       ps.WidthSizeType = SizeType.Absolute;
       ps.HeightSizeType = SizeType.Absolute;

       for (int i = 0; i < ps.Childrens.Count; i++)
       {
         PrintSquare s = ps.Childrens[i];
         s.WidthSizeType = SizeType.Absolute;
         s.HeightSizeType = SizeType.Absolute;

         s.Size.Height = getSquareHeightToFit(s, g);
         if (s.Size.Height > rowHeight)
         {
           rowHeight = s.Size.Height;
         }
       }
       ps.Size.Height = rowHeight;
       for (int i = 0; i < ps.Childrens.Count; i++)
       {
         ps.Childrens[i].Size.Height = rowHeight;
       }

       actualHeight += rowHeight;

       if (actualHeight > szablonheight)
       {
         // resetowanie wysokosci do granic strony 

         float rest = szablonheight - (actualHeight - rowHeight);     //reszta do szablonheight
         // Same whole-line rounding as above; for tables a zero result ends the page instead of
         // skipping the row.
         float newheightsize = (int)(rest / ps.Font.Height) * ps.Font.Height; //newheightsize to  wysokoc tyle ile sie da wsadzid na jednej stronie
         if (newheightsize == 0)
         break;
         //na tyle moze zostac zmniejszona wysokosc bloku pierwszego
         if ((this.PrintPosition & PrintingPositionType.ConstPozition) <= 0)
         {
           // Unless the position is fixed, the used height counts only the whole lines that fit,
           // so the page shrinks to the real content.
           actualHeight = actualHeight - rest + newheightsize;
         }
         SizeF proposedNewSize = new SizeF(ps.Size.Width, newheightsize);
         int charsfit = 0;
         int linesfit = 0;
         //  calculate to proposed size new size, return 
         newList.Insert(counter + 1, (PrintSquare)ps.Clone());
         for (int i = 0; i < ps.Childrens.Count; i++)
         {
           ps.Childrens[i].Size.Height = rest;
           g.MeasureString(ps.Childrens[i].Text, ps.Childrens[i].Font, new SizeF(ps.Childrens[i].Size.Width, newheightsize), ps.Childrens[i].TextFormat, out charsfit, out linesfit);
           if (charsfit < ps.Childrens[i].Text.Length)
           {
             ps.Childrens[i].Text = ps.Childrens[i].Text.Remove(charsfit);
           }
           //drugiwybor dostaje co sie nie zmiescilo  zostawiajac miejsce na stopke
           newList[counter + 1].Childrens[i].Text = newList[counter + 1].Childrens[i].Text.Remove(0, charsfit);
         }
         // przygotuj nastepna strone do wstawiania bekiów
         counter++;
         break;
       }
     }
     // The page height never grows past the template; it shrinks to fit when the rows use less.
     if (actualHeight < page.Size.Height)
     {
       page.Size.Height = actualHeight;
     }
     // Only the first counter rows move to the page; after a split, counter already includes the
     // trimmed row, and the remainder clone stays at the head of the list for the next call.
     page.Childrens.AddRange(newList.GetRange(0, counter));
     newList.RemoveRange(0, counter);
     return page;
   }

   #endregion
 }


 public class PrintSettings
 {
   public string PrinterSelected="";
   public PaperSourceKind PaperSource = PaperSourceKind.AutomaticFeed;
   public bool Landscape;
   public PaperKind PaperSize = PaperKind.A4;
   public Margins Margins;
   public bool PageNumbers=true;
   public int FirstPageNumber;
   public bool FirstEmpty;
 }

 public interface IPageableSquare
 {
    PrintSquare GetPage(Graphics g);
 }

 public class PrintDoc
 {
   #region fields 
   PrintSquare allDataPS;
   PrintSquare boundDataPS;
   PrintSquare everyPagePS;
   PrintSquare szablonPs;
   List<PrintSquare> tablesOnPagePS;
   List<PrintSquare> autoYOnPagePS;
   List<PrintSquare> autoYDOnPagePS;
   PrintDocument pDoc;
   int currPage;
   bool hasMorePages;
   #endregion

   public PrintSettings PrintSettings;

   public PrintSquare Szablon
   {
     get {return szablonPs;}
     set
     {
       szablonPs = value;
       // Data gets bound into this clone, and the template stays unfilled.
       allDataPS = (PrintSquare)value.Clone();
     }
   }

   
   public PrintDoc()
   {
     pDoc = new PrintDocument();
     this.PrintSettings = new PrintSettings();
     pDoc.PrintPage += new PrintPageEventHandler(pDoc_PrintPage);
     pDoc.BeginPrint += new PrintEventHandler(pDoc_BeginPrint);
     pDoc.EndPrint += new PrintEventHandler(pDoc_EndPrint);
   }

   // Paging takes the rows out of the bound data, so a copy taken when a run begins is put back
   // when it ends, and the next run (the print after a preview) has all of them again.
   void pDoc_BeginPrint(object sender, PrintEventArgs e)
   {
     boundDataPS = (PrintSquare)allDataPS.Clone();
   }

   void pDoc_EndPrint(object sender, PrintEventArgs e)
   {
     allDataPS = boundDataPS;
   }

   void pDoc_PrintPage(object sender, PrintPageEventArgs e)
   {
     // The template takes the full page bounds before each page is built; the margins are taken
     // off later in OnePagePS.
     szablonPs.Size.Width = e.PageBounds.Width;
     szablonPs.Size.Height = e.PageBounds.Height;
     PaintNextPage(e.Graphics);
     e.HasMorePages = hasMorePages;
   }

   public void ustawSzablony(Graphics g)
   {
     everyPagePS = (PrintSquare) szablonPs.Clone();
     everyPagePS.ResetSizes();
     //ustawiam puste jako szablony
     tablesOnPagePS = everyPagePS.FindSquareOfType(SquareType.TableData);
     foreach (PrintSquare s in tablesOnPagePS)
     {
       s.Childrens.Clear();
     }
     autoYOnPagePS = everyPagePS.FindSquareOfType(SquareType.AutoSizeY);
     
     for (int i = 0; i < autoYOnPagePS.Count; i++)
     {
       PrintSquare row = (PrintSquare)autoYOnPagePS[i].Clone();
       // The filled clone replaces the list entry, and the square in the tree is emptied.
       autoYOnPagePS[i].Childrens.Clear();
       autoYOnPagePS[i] = row;
     }

     if (allDataPS != null)
     {
       autoYDOnPagePS = allDataPS.FindSquareOfType(SquareType.AutoSizeY);
     }
   }

   public PrintSquare GeneratePage(Graphics g)
   {
     //tu tworze strony

     if (szablonPs.SquareType == SquareType.OnePage)
     {
       #region one page druk
       // kopiowanie szablonu do strony , pomniejszanie strony o marginesy , przy wydruku na  maly format
       if (everyPagePS == null)
       {
         everyPagePS = (OnePagePS)szablonPs.Clone();
         List<PrintSquare> autolist = everyPagePS.FindSquareOfType(SquareType.AutoSizeY);
         foreach (PrintSquare s in autolist)
         {
           s.Childrens.Clear();   //usunmuj wszelkie wewntrzne wypenienia 
         }
         autolist = everyPagePS.FindSquareOfType(SquareType.TableData);
         foreach (PrintSquare s in autolist)
         {
           s.Childrens.Clear();   //usunmuj wszelkie wewntrzne wypenienia 
         }
         everyPagePS.ResetSizes();
       }
       PrintSquare actualPage = (PrintSquare)everyPagePS.Clone();

       hasMorePages = false;
       //znajduj wszystkich powtarzajcych sie
       List<PrintSquare> sqlist = actualPage.FindSquareOfType(SquareType.AutoSizeY);
       List<PrintSquare> sqlistfull = allDataPS.FindSquareOfType(SquareType.AutoSizeY);
       for (int i = 0; i < sqlist.Count; i++)
       {
         // sqlist and sqlistfull are matched by index, so both trees must give the same AutoSizeY
         // squares in the same order.
         sqlistfull[i].Size.Width = sqlist[i].Size.Width;
         sqlistfull[i].Size.Height = sqlist[i].Size.Height;
         //bierz i przetwarzaj
         PrintSquare ret = ((IPageableSquare)sqlistfull[i]).GetPage(g);
         if (ret != null && ret.Childrens.Count>0)
         {
           // Replaces the template's empty child list with the filled rows; the rows' Parent still
           // points at the GetPage result and not at this square.
           sqlist[i].Childrens = ret.Childrens;
         }

         //Uzupelnij szablon 
         // a jeli istnieje chociaz jeden blok, informuj
         if (sqlistfull[i].Childrens.Count > 0)
         {
           hasMorePages = true;
         }
         
       }

       actualPage.ResetSizes();
       return actualPage;
      
       #endregion
     }
     return null;
   }


   public void Print()
   {
     ApplyPrintSettings();
     pDoc.Print();
   }

   public void Preview()
   {
     ApplyPrintSettings();
     PrintPreviewDialog ppd = new PrintPreviewDialog();
     ppd.Document = pDoc;
     ppd.ShowDialog();
     ppd.Dispose();
   }

   /// <summary>
   /// Shows the page setup dialog seeded from PrintSettings and keeps the user's choice there.
   /// </summary>
   public void ShowPrintSettingsForm()
   {
     ApplyPrintSettings();
     PageSetupDialog dialog = new PageSetupDialog();
     dialog.Document = pDoc;
     dialog.AllowPrinter = true;
     if (dialog.ShowDialog() == DialogResult.OK)
     {
       PageSettings page = pDoc.DefaultPageSettings;
       PrintSettings.PrinterSelected = pDoc.PrinterSettings.PrinterName;
       PrintSettings.PaperSize = page.PaperSize.Kind;
       PrintSettings.PaperSource = page.PaperSource.Kind;
       PrintSettings.Landscape = page.Landscape;
       PrintSettings.Margins = page.Margins;
     }
   }

   /// <summary>
   /// Gives the document the printer (when one was chosen), paper, source, orientation and
   /// margins (when set) of PrintSettings.
   /// </summary>
   void ApplyPrintSettings()
   {
     if (PrintSettings.PrinterSelected.Length > 0)
     {
       pDoc.PrinterSettings.PrinterName = PrintSettings.PrinterSelected;
     }
     PageSettings page = pDoc.DefaultPageSettings;
     // A custom size is not known by its kind alone, so the document keeps the one it has.
     foreach (PaperSize size in pDoc.PrinterSettings.PaperSizes)
     {
       if (size.Kind == PrintSettings.PaperSize && size.Kind != PaperKind.Custom)
       {
         page.PaperSize = size;
         break;
       }
     }
     foreach (PaperSource source in pDoc.PrinterSettings.PaperSources)
     {
       if (source.Kind == PrintSettings.PaperSource)
       {
         page.PaperSource = source;
         break;
       }
     }
     page.Landscape = PrintSettings.Landscape;
     if (PrintSettings.Margins != null)
     {
       page.Margins = PrintSettings.Margins;
     }
   }

   #region publish data from data base table
   internal void BindTable(DataTable dt, string name)
   {
     allDataPS.BindTab(dt, name);
   }

   internal bool PaintNextPage(Graphics g)
   {
     PrintSquare page = GeneratePage(g);
     if (page != null)
     {
       page.ResetSizes();
       page.ResetPositions();
       page.Paint(g);
       return true ;
     }
     return false;
   }
   #endregion 
 }

}
