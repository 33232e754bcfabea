/*
 * One employee record; each new instance starts with a fresh random Guid as its ID.
 */
using System;

namespace WinFormLab1
{
    class Employee
    {
        public Guid ID { get; set; } = Guid.NewGuid();
        public string FIO { get; set; }
        public int Age { get; set; }
        public double Salary { get; set; }
    }
}
