using System;
using System.Collections.Generic;

namespace ShearConnectionsManager.InstantaneousCenter
{
    /// <summary>
    /// Strength coefficients of eccentrically loaded bolt and fillet-weld groups by the
    /// instantaneous center of rotation (ICR) method and by the elastic method, following the
    /// AISC Steel Construction Manual, Parts 7 and 8.
    /// </summary>
    public class InstantaneousCenter
    {
        #region Fields

        /// <summary>
        /// Unit system: "us" (in, kips, ksi), "si" (cm, kN, MPa) or "me" (cm, t, kg/cm²).
        /// </summary>
        private readonly string _units;

        /// <summary>
        /// Angle of the load from vertical, in degrees (0 = vertical), used by the weld methods.
        /// </summary>
        private readonly double _angle;

        /// <summary>
        /// Number of elements each weld leg is divided into. Finer meshes move the coefficients by
        /// less than 0.005; 20 a leg reproduces the Manual's tables most closely.
        /// </summary>
        private const int ElementsPerLeg = 20;

        #endregion

        #region Constructor

        /// <summary>
        /// The size of the load changes no coefficient, so it is not kept.
        /// </summary>
        public InstantaneousCenter(string units, double angle, double load)
        {
            _units = units;
            _angle = angle;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Moment-only coefficient C' of the last bolt pattern passed to ICR_Bolts, in model
        /// length units: sum of d (1 - e^(-3.4 d/dmax))^0.55 about the centroid.
        /// </summary>
        public double Cprime { get; set; }

        #endregion

        #region Bolts

        /// <summary>
        /// Coefficient C = Pn / Rult of a rectangular bolt pattern by the ICR method. The load acts
        /// at horizontal distance ex from the centroid, inclined angle degrees from vertical.
        /// Also sets Cprime. Ab and Fu are not needed, since C is a ratio to one bolt's strength.
        /// </summary>
        public double ICR_Bolts(int rows, int columns, double verticalSpacing, double horizontalSpacing, double Ab, double Fu, double ex, double angle)
        {
            List<double[]> bolts = BoltPattern(rows, columns, verticalSpacing, horizontalSpacing);
            double dMax = 0;
            foreach (double[] b in bolts) dMax = Math.Max(dMax, Hypot(b[0], b[1]));
            Cprime = 0;
            foreach (double[] b in bolts)
            {
                if (dMax > 0) Cprime += Hypot(b[0], b[1]) * Math.Pow(1 - Math.Exp(-3.4 * Hypot(b[0], b[1]) / dMax), 0.55);
            }

            // A load through the centroid (or a single bolt) loads every bolt equally.
            double[] u = LoadDirection(angle);
            double[] q = { ex, 0 };
            if (bolts.Count == 1 || Math.Abs(Eccentricity(q, u)) <= 1e-9 * (dMax + 1)) return bolts.Count;

            // R/Rult = (1 - e^(-10 delta))^0.55 with delta = 0.34 in x r/rmax.
            Func<double, double, double[]> forces = (icx, icy) =>
            {
                double[] r = new double[bolts.Count];
                double rMax = 0;
                for (int i = 0; i < bolts.Count; i++)
                {
                    r[i] = Hypot(bolts[i][0] - icx, bolts[i][1] - icy);
                    rMax = Math.Max(rMax, r[i]);
                }
                for (int i = 0; i < bolts.Count; i++) r[i] = Math.Pow(1 - Math.Exp(-10 * 0.34 * r[i] / rMax), 0.55);
                return r;
            };
            return SolveIcr(bolts, forces, q, u);
        }

        /// <summary>
        /// Coefficient C = P / (largest bolt resultant) of the same pattern by the elastic method.
        /// </summary>
        public double Elastic_Bolts(int rows, int columns, double verticalSpacing, double horizontalSpacing, double Ab, double Fu, double ex, double angle)
        {
            List<double[]> bolts = BoltPattern(rows, columns, verticalSpacing, horizontalSpacing);
            double ip = 0;
            foreach (double[] b in bolts) ip += b[0] * b[0] + b[1] * b[1];
            double fMax = ElasticMaxResultant(bolts, bolts.Count, ip, new double[] { ex, 0 }, LoadDirection(angle));
            return 1 / fMax;
        }

        #endregion

        #region Welds

        /// <summary>
        /// Coefficient C = Rn / (16 D L) of a C-shaped fillet-weld group by the ICR method: a
        /// vertical line L with returns a (top) and b (bottom) toward the load, which acts at (x, y)
        /// measured from the bottom of the vertical line. A load through the centroid uses AISC
        /// 360-16 J2.4(b)(2).
        /// </summary>
        public double ICR_Weld(double a, double L, double b, double D, double Fexx, double x, double y)
        {
            double xBar, yBar;
            List<double[]> elements = WeldElements(WeldLegs(a, L, b, out xBar, out yBar));
            double[] u = LoadDirection(_angle);
            double[] q = { x - xBar, y - yBar };
            double unitStrength = 0.60 * Fexx * 0.707 * D;
            double rn;

            if (Math.Abs(Eccentricity(q, u)) <= 1e-4 * (a + L + b))
            {
                if (_angle == 0)
                {
                    // Longitudinal welds: the vertical line; transverse welds: the returns.
                    double rnwl = unitStrength * L;
                    double rnwt = unitStrength * (a + b);
                    rn = Math.Max(rnwl + rnwt, 0.85 * rnwl + 1.5 * rnwt);
                }
                else
                {
                    // Inclined concentric load: every element slides in the load direction by the
                    // deformation of the critical element.
                    double delta = double.MaxValue;
                    foreach (double[] e in elements) delta = Math.Min(delta, WeldDeltaU(D, ElementAngle(e, u[0], u[1])));
                    rn = 0;
                    foreach (double[] e in elements) rn += WeldElementForce(e, D, Fexx, ElementAngle(e, u[0], u[1]), delta);
                }
            }
            else
            {
                Func<double, double, double[]> forces = (icx, icy) =>
                {
                    int n = elements.Count;
                    double[] r = new double[n], theta = new double[n], force = new double[n];
                    double ratio = double.MaxValue;
                    for (int i = 0; i < n; i++)
                    {
                        r[i] = Hypot(elements[i][0] - icx, elements[i][1] - icy);
                        if (r[i] < 1e-12) continue;
                        theta[i] = ElementAngle(elements[i], (icy - elements[i][1]) / r[i], (elements[i][0] - icx) / r[i]);
                        ratio = Math.Min(ratio, WeldDeltaU(D, theta[i]) / r[i]);
                    }
                    for (int i = 0; i < n; i++)
                    {
                        if (r[i] >= 1e-12) force[i] = WeldElementForce(elements[i], D, Fexx, theta[i], ratio * r[i]);
                    }
                    return force;
                };
                rn = SolveIcr(elements, forces, q, u);
            }
            return rn * ForceFactor() / (16 * D * L);
        }

        /// <summary>
        /// Coefficient C = Rn / (16 D L) of the same weld group by the elastic (vector) method:
        /// welds treated as lines, no directional strength increase.
        /// </summary>
        public double Elastic_Weld(double a, double L, double b, double D, double Fexx, double x, double y)
        {
            double xBar, yBar;
            double ip = 0;
            // The resultant varies linearly along each line, so its largest value is at an end.
            List<double[]> ends = new List<double[]>();
            foreach (double[] leg in WeldLegs(a, L, b, out xBar, out yBar))
            {
                double mx = leg[0] + leg[3] * leg[2] / 2, my = leg[1] + leg[4] * leg[2] / 2;
                ip += leg[2] * (mx * mx + my * my) + Math.Pow(leg[2], 3) / 12;
                ends.Add(new[] { leg[0], leg[1] });
                ends.Add(new[] { leg[0] + leg[3] * leg[2], leg[1] + leg[4] * leg[2] });
            }
            double fMax = ElasticMaxResultant(ends, a + L + b, ip, new double[] { x - xBar, y - yBar }, LoadDirection(_angle));
            double rn = 0.60 * Fexx * 0.707 * D / fMax;
            return rn * ForceFactor() / (16 * D * L);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Bolt coordinates {x, y} about the centroid of a rows x columns pattern.
        /// </summary>
        private static List<double[]> BoltPattern(int rows, int columns, double verticalSpacing, double horizontalSpacing)
        {
            List<double[]> bolts = new List<double[]>();
            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < columns; j++)
                {
                    bolts.Add(new[] { (j - (columns - 1) / 2.0) * horizontalSpacing, (i - (rows - 1) / 2.0) * verticalSpacing });
                }
            }
            return bolts;
        }

        /// <summary>
        /// Weld legs {start x, start y, length, axis x, axis y} about the centroid (xBar, yBar),
        /// which is measured from the bottom of the vertical line. Zero-length legs are left out.
        /// </summary>
        private static List<double[]> WeldLegs(double a, double L, double b, out double xBar, out double yBar)
        {
            xBar = (a * a / 2 + b * b / 2) / (a + L + b);
            yBar = (a * L + L * L / 2) / (a + L + b);
            List<double[]> legs = new List<double[]>();
            if (L > 0) legs.Add(new[] { -xBar, -yBar, L, 0, 1.0 });
            if (a > 0) legs.Add(new[] { -xBar, L - yBar, a, 1.0, 0 });
            if (b > 0) legs.Add(new[] { -xBar, -yBar, b, 1.0, 0 });
            return legs;
        }

        /// <summary>
        /// Splits the legs into weld elements {x, y, length, axis x, axis y}, the point being the
        /// element's middle.
        /// </summary>
        private static List<double[]> WeldElements(List<double[]> legs)
        {
            List<double[]> elements = new List<double[]>();
            foreach (double[] leg in legs)
            {
                double l = leg[2] / ElementsPerLeg;
                for (int i = 0; i < ElementsPerLeg; i++)
                {
                    elements.Add(new[] { leg[0] + leg[3] * (i + 0.5) * l, leg[1] + leg[4] * (i + 0.5) * l, l, leg[3], leg[4] });
                }
            }
            return elements;
        }

        /// <summary>
        /// Unit vector of a load inclined angle degrees from vertical (downward at 0).
        /// </summary>
        private static double[] LoadDirection(double angle)
        {
            double t = angle * Math.PI / 180;
            return new[] { Math.Sin(t), -Math.Cos(t) };
        }

        /// <summary>
        /// Signed distance from the centroid (origin) to the line of action through q along u.
        /// </summary>
        private static double Eccentricity(double[] q, double[] u)
        {
            return q[0] * u[1] - q[1] * u[0];
        }

        /// <summary>
        /// Angle in degrees (0 to 90) between a weld element's axis and a force direction.
        /// </summary>
        private static double ElementAngle(double[] element, double fx, double fy)
        {
            double c = Math.Min(1, Math.Abs(fx * element[3] + fy * element[4]));
            return Math.Acos(c) * 180 / Math.PI;
        }

        /// <summary>
        /// Ultimate deformation of a weld element: 1.087 D (theta + 6)^-0.65, at most 0.17 D.
        /// </summary>
        private static double WeldDeltaU(double D, double theta)
        {
            return Math.Min(1.087 * D * Math.Pow(theta + 6, -0.65), 0.17 * D);
        }

        /// <summary>
        /// Strength of a weld element at deformation delta (AISC 360-16 J2.4 with Manual Part 8).
        /// </summary>
        private static double WeldElementForce(double[] element, double D, double Fexx, double theta, double delta)
        {
            double deltaM = 0.209 * D * Math.Pow(theta + 2, -0.32);
            double p = delta / deltaM;
            double fp = Math.Pow(Math.Max(0, p * (1.9 - 0.9 * p)), 0.3);
            double sinTheta = Math.Sin(theta * Math.PI / 180);
            return 0.60 * Fexx * (1.0 + 0.50 * Math.Pow(sinTheta, 1.5)) * fp * 0.707 * D * element[2];
        }

        /// <summary>
        /// Converts Fexx x length² to the unit system's force: kips, kN or t.
        /// </summary>
        private double ForceFactor()
        {
            if (_units == "si") return 0.1;
            if (_units == "me") return 0.001;
            return 1;
        }

        /// <summary>
        /// Largest resultant per unit load at the given points by the elastic method: direct share
        /// u/total plus the moment share M r / Ip about the centroid.
        /// </summary>
        private static double ElasticMaxResultant(List<double[]> points, double total, double ip, double[] q, double[] u)
        {
            double m = q[0] * u[1] - q[1] * u[0];
            double fMax = 0;
            foreach (double[] p in points)
            {
                double fx = -u[0] / total - (ip > 0 ? m / ip * -p[1] : 0);
                double fy = -u[1] / total - (ip > 0 ? m / ip * p[0] : 0);
                fMax = Math.Max(fMax, Math.Sqrt(fx * fx + fy * fy));
            }
            return fMax;
        }

        /// <summary>
        /// Finds the instantaneous center and returns the load Pn in equilibrium with the element
        /// forces. Elements are bolts {x, y} or weld elements {x, y, length, ...} about the
        /// centroid; forces(icx, icy) gives each element's force, which acts perpendicular to its
        /// radius from the IC. The load acts through q along u. The IC is written as r0 along the
        /// normal to the load through the centroid plus s along the load; r0 is first bracketed
        /// and bisected with s = 0, then Newton's method drives both force-equilibrium residuals
        /// to zero. Moment equilibrium about the IC gives Pn.
        /// </summary>
        private static double SolveIcr(List<double[]> elements, Func<double, double, double[]> forces, double[] q, double[] u)
        {
            // Unit normal pointing toward the load, and the load's eccentricity along it.
            double side = Math.Sign(q[1] * u[0] - q[0] * u[1]);
            double[] nv = { -u[1] * side, u[0] * side };
            double e = q[0] * nv[0] + q[1] * nv[1];

            // Start from the elastic IC: r0 = -Ip / (A e), elements weighted by their length.
            double ip = 0, area = 0, size = 0;
            foreach (double[] el in elements)
            {
                double w = el.Length > 2 ? el[2] : 1;
                ip += w * (el[0] * el[0] + el[1] * el[1]);
                area += w;
                size = Math.Max(size, Hypot(el[0], el[1]));
            }
            double[] x = { -ip / (area * e), 0 };
            double pn = 0;

            Func<double[], double[]> residual = v =>
            {
                double icx = v[0] * nv[0] + v[1] * u[0], icy = v[0] * nv[1] + v[1] * u[1];
                double[] f = forces(icx, icy);
                double arm = (q[0] - icx) * u[1] - (q[1] - icy) * u[0];
                double sense = -Math.Sign(arm);
                double m = 0, fx = 0, fy = 0;
                for (int i = 0; i < elements.Count; i++)
                {
                    double dx = elements[i][0] - icx, dy = elements[i][1] - icy, r = Hypot(dx, dy);
                    if (r < 1e-12) continue;
                    m += f[i] * r;
                    fx += f[i] * sense * -dy / r;
                    fy += f[i] * sense * dx / r;
                }
                pn = m / Math.Abs(arm);
                // Scaled by the lever arm so that the residual does not vanish as the IC goes to
                // infinity.
                double gx = (fx / pn + u[0]) * Math.Abs(arm) / size, gy = (fy / pn + u[1]) * Math.Abs(arm) / size;
                return new[] { gx * nv[0] + gy * nv[1], gx * u[0] + gy * u[1] };
            };

            // Bracket and bisect r0 on the normal through the centroid (s = 0): the residual along
            // the load is negative with the IC too far away and positive with it too close.
            double near = x[0], far = x[0];
            bool tooFar = residual(x)[1] < 0, bracketed = false;
            for (int k = 0; k < 60 && !bracketed; k++)
            {
                if (tooFar)
                {
                    far = near;
                    near /= 2;
                    bracketed = residual(new[] { near, 0.0 })[1] > 0;
                }
                else
                {
                    near = far;
                    far *= 2;
                    bracketed = residual(new[] { far, 0.0 })[1] < 0;
                }
            }
            for (int k = 0; k < 60 && bracketed; k++)
            {
                x[0] = (near + far) / 2;
                if (residual(x)[1] > 0) near = x[0]; else far = x[0];
            }

            double[] g = residual(x);
            for (int iteration = 0; iteration < 100 && Hypot(g[0], g[1]) > 1e-12; iteration++)
            {
                // Jacobian by forward differences.
                double[,] jac = new double[2, 2];
                for (int k = 0; k < 2; k++)
                {
                    double h = 1e-7 * (Math.Abs(x[k]) + size);
                    double[] xh = { x[0], x[1] };
                    xh[k] += h;
                    double[] gh = residual(xh);
                    jac[0, k] = (gh[0] - g[0]) / h;
                    jac[1, k] = (gh[1] - g[1]) / h;
                }
                double det = jac[0, 0] * jac[1, 1] - jac[0, 1] * jac[1, 0];
                double[] step = { -(jac[1, 1] * g[0] - jac[0, 1] * g[1]) / det, -(jac[0, 0] * g[1] - jac[1, 0] * g[0]) / det };
                if (double.IsNaN(step[0] + step[1]) || double.IsInfinity(step[0] + step[1])) break;

                // Backtrack until the residual drops and the IC stays opposite the load.
                double t = 1;
                double[] xNew = null, gNew = null;
                for (int k = 0; k < 40; k++, t /= 2)
                {
                    xNew = new[] { x[0] + t * step[0], x[1] + t * step[1] };
                    if (xNew[0] >= 0) continue;
                    gNew = residual(xNew);
                    if (Hypot(gNew[0], gNew[1]) < Hypot(g[0], g[1])) break;
                    gNew = null;
                }
                if (gNew == null) break;
                x = xNew;
                g = gNew;
            }
            // The Jacobian evaluations overwrite pn, so it is taken again at the solution.
            residual(x);
            return pn;
        }

        private static double Hypot(double x, double y)
        {
            return Math.Sqrt(x * x + y * y);
        }

        #endregion
    }
}
