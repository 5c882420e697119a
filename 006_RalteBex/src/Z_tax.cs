/*
 * Declares plain data holders: Z_tax with totals and a rate, Z_cashier with a total and a 12-byte
 * name buffer that starts all zero, and Z_cinema grouping three records. Z_sectorData allocates
 * eight Z_cinema slots, but each slot stays null until assigned.
 */
using System;

namespace RalteBex
{
    public class Z_tax
    {
        public Int64 totalAmount;
        public Int64 totalTax;
        public ushort taxRate;

        public Z_tax()
        {
        } 
    }

    public class Z_cashier
    {
        public Int64 totalAmount;
        public byte[] name;

        public Z_cashier()
        {
            this.name = new byte[12];
        }
    }

    public class Z_cinema
    {
        public Z_sale sale;
        public Z_refund refund;
        public Z_invoiceSale invoiceSale;
    }

    public class Z_sectorData
    {
        public Z_cinema[] cinema;
        public Z_sectorData()
        {
            this.cinema = new Z_cinema[8];
        }
    }
}
