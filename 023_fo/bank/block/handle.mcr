# Handle 128
box 0 0 0 128 25 10
