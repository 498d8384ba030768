/*
 * Holds a raster image and draws it onto a Graphics in one of two modes. The eight-coordinate
 * constructors derive a linear map from two reference pairs, and DrawRastr stretches the image
 * over the rectangle read through X1..Y2. In Easy mode, set by the offset-and-angle constructors
 * and SetRastr, that rectangle is the image's own pixel size at the origin. DrawRastr then rotates
 * the Graphics by Angle degrees about its origin. The object owns _rastr, and SetRastr disposes
 * the previous image before replacing it.
 */
using System.Linq;
using System.Drawing;

namespace garveRo
{
    public class grRastr
    {
        /// <summary>
        /// Owned here: an image or bitmap handed in must not be used by the caller after SetRastr
        /// replaces and disposes it. Image.FromFile keeps its file locked until the image is
        /// disposed.
        /// </summary>
        public Image _rastr = null;

        

        private double _x1;
        private double _y1;
        private double _x2;
        private double _y2;
        private double _bx1;
        private double _by1;
        private double _bx2;
        private double _by2;
        /// <summary>
        /// Pixel extent of the image, 0 to Width and 0 to Height, set by the eight-coordinate
        /// constructors.
        /// </summary>
        private double _rx1;
        private double _ry1;
        private double _rx2;
        private double _ry2;

        /// <summary>
        /// Offset (bbx, bby) and scale (bkx, bky) of the map v -&gt; bk * v + bb from the b
        /// coordinates to the plain ones.
        /// </summary>
        double bbx = 0;
        double bby = 0;
        double bkx = 0;
        double bky = 0;

        private double _dx;
        private double _dy;
        private double _angle;
        /// <summary>
        /// Rotation used in Easy mode. Each draw rotates it by Angle and then back, and SetRastr
        /// replaces it with a new identity matrix.
        /// </summary>
        System.Drawing.Drawing2D.Matrix _matrix;
        bool _prEasy = false;

        /// <summary>
        /// True after the eight-coordinate constructors. The Easy constructors leave it false, and
        /// SetRastr does not change it.
        /// </summary>
        bool _UseRastrDefault = false;

        private string _name;
        private string _path;


        public grRastr(double _x1, double _y1, double _x2, double _y2, double _bx1, double _by1, double _bx2, double _by2, string _name, string _path)
        {
            _matrix = new System.Drawing.Drawing2D.Matrix();

            _UseRastrDefault = true;
            _prEasy = false;
            
            this._path = _path;

            if (_rastr != null) _rastr.Dispose();
            // _path and _name are joined directly, so _path must end with its separator.
            _rastr = Image.FromFile(_path + _name);

            //смещение
            bbx = _x1- _bx1* (_x2-_x1) / (_bx2-_bx1);
            //масштаб
            bkx = (_x2 - _x1) / (_bx2 - _bx1);

            // The map takes _bx1 to _x1 and _bx2 to _x2, and likewise for y. Example: _x1 = 100,
            // _x2 = 300, _bx1 = 0 and _bx2 = 100 give bkx = 2 and bbx = 100. Equal b values divide
            // by zero and give infinite or NaN doubles rather than an exception.
            bby = _y1 - _by1 * (_y2 - _y1) / (_by2 - _by1);
            //масштаб
            bky = (_y2 - _y1) / (_by2 - _by1);

            // The image corners are then mapped. With the example above and an image 50 pixels
            // wide, _x1 becomes 100 and _x2 becomes 200. These mapped corners are read through
            // bX1..bY2, while _bx1.._by2 keep the passed b values.
            _rx1 = 0;
            _rx2 = _rastr.Width;
            _ry1 = 0;
            _ry2 = _rastr.Height;

            this._x1 = bkx*_rx1 + bbx;
            this._y1 = bky*_ry1 + bby;
            this._x2 = bkx*_rx2 + bbx;
            this._y2 = bky*_ry2 + bby;
            this._bx1 = _bx1;
            this._by1 = _by1;
            this._bx2 = _bx2;
            this._by2 = _by2;

            this._name = _name;
            _angle = 0;
        }

        /// <summary>
        /// Same as the file constructor, but it keeps a reference to the given bitmap and sets no
        /// path, so FullName is just the name.
        /// </summary>
        public grRastr(double _x1, double _y1, double _x2, double _y2, double _bx1, double _by1, double _bx2, double _by2, string _name,  Bitmap btm)
        {
            _matrix = new System.Drawing.Drawing2D.Matrix();

            _UseRastrDefault = true;
            _prEasy = false;
            

            if (_rastr != null) _rastr.Dispose();
            _rastr = btm;

            //смещение
            bbx = _x1 - _bx1 * (_x2 - _x1) / (_bx2 - _bx1);
            //масштаб
            bkx = (_x2 - _x1) / (_bx2 - _bx1);

            bby = _y1 - _by1 * (_y2 - _y1) / (_by2 - _by1);
            //масштаб
            bky = (_y2 - _y1) / (_by2 - _by1);

            _rx1 = 0;
            _rx2 = _rastr.Width;
            _ry1 = 0;
            _ry2 = _rastr.Height;

            this._x1 = bkx * _rx1 + bbx;
            this._y1 = bky * _ry1 + bby;
            this._x2 = bkx * _rx2 + bbx;
            this._y2 = bky * _ry2 + bby;
            this._bx1 = _bx1;
            this._by1 = _by1;
            this._bx2 = _bx2;
            this._by2 = _by2;

            this._name = _name;
            _angle = 0;
        }

        /// <summary>
        /// Easy mode: the image is drawn at its pixel size from (0, 0) and rotated by _angle
        /// degrees. _name serves as the whole file path.
        /// </summary>
        public grRastr(double _dx, double _dy, double _angle, string _name)
        {
            _matrix = new System.Drawing.Drawing2D.Matrix();
            _prEasy = true;

            if (_rastr != null) _rastr.Dispose();
            _rastr = Image.FromFile(_name);
            _path = string.Empty;
            this._name = _name;
           
            _bx1 = 0;
            _by1 = 0;
            _bx2 = _rastr.Width;
            _by2 = _rastr.Height;

            this._dx = _dx;
            this._dy = _dy;
            this._angle = _angle;
        }

        public grRastr(double _dx, double _dy, double _angle,  Bitmap btm)
        {
            _matrix = new System.Drawing.Drawing2D.Matrix();
            _prEasy = true;

           

            if (_rastr != null) _rastr.Dispose();
            _rastr = btm;
            _path = string.Empty;
            _name = "error";

            this._dx = _dx;
            this._dy = _dy;
            this._angle = _angle;

             _bx1 = 0;
             _by1 = 0;
             _bx2 = btm.Width;
             _by2 = btm.Height;
        }

        /// <summary>
        /// Установка растра в виде Easy
        /// </summary>
        /// <param name="_dx">Расстояние по X</param>
        /// <param name="_dy">Расстояние по Y</param>
        /// <param name="_angle">угол поворота</param>
        /// <param name="btm">Растр</param>
        public void SetRastr(double _dx, double _dy, double _angle,  Bitmap btm)
        {
            // Also resets the rotation matrix to identity and disposes the current image. The name
            // from before is kept.
            _matrix = new System.Drawing.Drawing2D.Matrix();
            _prEasy = true;

            if (_rastr != null) _rastr.Dispose();
            _rastr = btm;
            _path = string.Empty;
         

            this._dx = _dx;
            this._dy = _dy;
            this._angle = _angle;

            _bx1 = 0;
            _by1 = 0;
            _bx2 = btm.Width;
            _by2 = btm.Height;
        }

        /// <summary>
        /// Установка растра в виде Easy
        /// </summary>
        /// <param name="_dx">Расстояние по X</param>
        /// <param name="_dy">Расстояние по Y</param>
        /// <param name="_angle">угол поворота</param>
        /// <param name="_name">Имя растра</param>
        public void SetRastr(double _dx, double _dy, double _angle, string _name)
        {
            _matrix = new System.Drawing.Drawing2D.Matrix();
            _prEasy = true;

            if (_rastr != null) _rastr.Dispose();
            _rastr = Image.FromFile(_name);
            this._name = _name;
            _path = string.Empty;

            _bx1 = 0;
            _by1 = 0;
            _bx2 = _rastr.Width;
            _by2 = _rastr.Height;

            this._dx = _dx;
            this._dy = _dy;
            this._angle = _angle;
        }

        public void SetRegionRastr(double _x1k, double _y1k, double _x2k, double _y2k)
        {
         
        }


        /// <summary>
        /// Рисование
        /// </summary>
        /// <param name="g">Холст</param>
        public void DrawRastr(Graphics g)
        {
            // Smoothing is turned off on the caller's Graphics and not restored.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            // Any exception from the transform or the drawing is caught and discarded, so none
            // reaches the caller.
            try
            {
                if (Easy == true)
                {
                    // Rotate with Append turns the whole Graphics by _angle degrees about its
                    // origin, clockwise on a y-down screen. Setting g.Transform replaces any
                    // transform the caller had. After the draw, the opposite rotation brings
                    // _matrix back to identity, and that identity remains on g when the method
                    // returns.
                    _matrix.Rotate((float)_angle, System.Drawing.Drawing2D.MatrixOrder.Append);
                    g.Transform = _matrix;

                    // X1..Y2 read the _bx fields, which hold 0, 0 and the image size in Easy mode.
                    // The values are truncated to int.
                    g.DrawImage(_rastr, (int)X1, (int)Y1, (int)(X2 - X1), (int)(Y2 - Y1));

                    _matrix.Rotate((float)(-_angle), System.Drawing.Drawing2D.MatrixOrder.Append);
                    g.Transform = _matrix;


                }
                else
                {
                    // Without Easy, the image is stretched over the rectangle held in the _bx
                    // fields, with no rotation.
                    g.DrawImage(_rastr, (int)X1, (int)Y1, (int)(X2 - X1), (int)(Y2 - Y1));
                }
            }
            catch
            {
            }
           
        }

        // make biginning property

        public double X1 { set { _bx1 = value; } get { return _bx1; } }

        /// <summary>
        /// X1..Y2 read and write _bx1.._by2, and bX1..bY2 read and write _x1.._y2. DrawRastr uses
        /// X1..Y2.
        /// </summary>
        public double Y1 { set { _by1 = value; } get { return _by1; } }

        public double X2 { set { _bx2 = value; } get { return _bx2; } }

        public double Y2 { set { _by2 = value; } get { return _by2; } }

        public double bX1 { set { _x1 = value; } get { return _x1; } }

        public double bY1 { set { _y1 = value; } get { return _y1; } }

        public double bX2 { set { _x2 = value; } get { return _x2; } }

        public double bY2 { set { _y2 = value; } get { return _y2; } }

        /// <summary>
        /// DX and DY are stored by the Easy constructors and setters. Of these three values,
        /// DrawRastr reads only Angle.
        /// </summary>
        public double DX { set { _dx = value; } get { return _dx; } }

        public double DY { set { _dy = value; } get { return _dy; } }

        public double Angle { set { _angle = value; } get { return _angle; } }

        public string Name { set { _name = value; } get { return _name; } }

        /// <summary>
        /// Plain concatenation of path and name. The Easy forms set the path empty, so this is the
        /// name alone.
        /// </summary>
        public string FullName { get { return _path+_name; } }

        /// <summary>
        /// Setting Easy switches DrawRastr between the rotated and the stretched form without
        /// recomputing the rectangle.
        /// </summary>
        public bool Easy { get { return _prEasy; } set { _prEasy = value; } }

        public bool UseDeafault { set { _UseRastrDefault = value; } get { return _UseRastrDefault; } }
    }
}
