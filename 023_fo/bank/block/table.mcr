# Table
box 0 0 0 800 750 600
